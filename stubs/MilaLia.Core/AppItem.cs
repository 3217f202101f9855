// Substituto de MilaLia.Core (biblioteca do fabricante, não servida): só o que o SysaVex chama.
namespace MilaLia.Core.Shared
{
    public enum AppItem
    {
        Regular,
        Profissional
    }
}
