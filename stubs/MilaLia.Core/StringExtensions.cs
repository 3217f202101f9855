// Substituto de MilaLia.Core (biblioteca do fabricante, não servida): só o que o SysaVex chama.
using System.Globalization;
using System.Linq;
using System.Text;

namespace MilaLia.Core.Extensions
{
    public static class StringExtensions
    {
        public static string StripAccents(this string texto)
        {
            var semAcentos = texto.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(semAcentos.ToArray()).Normalize(NormalizationForm.FormC);
        }
    }
}
