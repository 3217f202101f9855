// Substituto (stand-in) dos serviços web norvirio: responde com os dados da pasta --dados e guarda o que recebe; não verifica credenciais nem aplica outras regras.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace ServidorNorvirio
{
    public static class Servidor
    {
        public static void Main(string[] args)
        {
            Construir(args).Run();
        }

        public static WebApplication Construir(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            string pasta = app.Configuration["dados"] ?? "dados";
            int envios = 0;

            app.Run(async ctx =>
            {
                string nome = ctx.Request.Path.Value.TrimEnd('/').Split('/').Last();
                var parametros = new Dictionary<string, string>();
                foreach (var header in ctx.Request.Headers)
                    parametros[Chave(header.Key)] = header.Value.ToString();

                string corpo = null;
                if (!ctx.Request.HasFormContentType)
                {
                    corpo = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                    try
                    {
                        JuntarMembros(JsonNode.Parse(corpo) as JsonObject, parametros);
                    }
                    catch (JsonException)
                    {
                    }
                }

                string ficheiro = Path.Combine(pasta, nome + ".json");
                bool temDados = File.Exists(ficheiro);
                if (temDados || HttpMethods.IsGet(ctx.Request.Method))
                {
                    JsonNode dados = temDados ? Filtrar(JsonNode.Parse(File.ReadAllText(ficheiro)), parametros) : null;
                    if (dados == null)
                    {
                        ctx.Response.StatusCode = StatusCodes.Status404NotFound;
                        dados = new JsonObject { ["messages"] = new JsonArray(Mensagem("404", "Sem dados: " + nome)) };
                    }
                    await ctx.Response.WriteAsJsonAsync(dados);
                    return;
                }

                var mensagens = new JsonArray();
                string recebidos = Path.Combine(pasta, "recebidos");
                if (corpo == null)
                {
                    Directory.CreateDirectory(Path.Combine(recebidos, nome));
                    foreach (var f in (await ctx.Request.ReadFormAsync()).Files)
                    {
                        using (var destino = File.Create(Path.Combine(recebidos, nome, Path.GetFileName(f.FileName))))
                            await f.CopyToAsync(destino);
                        mensagens.Add(Mensagem("0", f.FileName + ": " + f.Length + " bytes recebidos"));
                    }
                }
                else
                {
                    Directory.CreateDirectory(recebidos);
                    await File.WriteAllTextAsync(Path.Combine(recebidos, nome + ".json"), corpo);
                    mensagens.Add(Mensagem("0", nome + ": " + Encoding.UTF8.GetByteCount(corpo) + " bytes recebidos"));
                }

                await ctx.Response.WriteAsJsonAsync(new JsonObject
                {
                    ["ws_id"] = Interlocked.Increment(ref envios),
                    ["ws_name"] = nome,
                    ["ws_version"] = "1",
                    ["ws_date_stamp"] = System.DateTime.Now.ToString("s"),
                    ["messages"] = mensagens
                });
            });
            return app;
        }

        private static string Chave(string nome)
        {
            return nome.Replace("_", "").ToLowerInvariant();
        }

        private static string Texto(JsonNode valor)
        {
            if (valor is JsonValue && valor.GetValueKind() == JsonValueKind.String)
                return valor.GetValue<string>();
            return valor == null ? "" : valor.ToJsonString();
        }

        private static void JuntarMembros(JsonObject objeto, Dictionary<string, string> parametros)
        {
            if (objeto == null)
                return;
            foreach (var membro in objeto)
            {
                if (membro.Value is JsonObject interior)
                    JuntarMembros(interior, parametros);
                else if (!(membro.Value is JsonArray))
                    parametros[Chave(membro.Key)] = Texto(membro.Value);
            }
        }

        private static bool Corresponde(JsonNode elemento, Dictionary<string, string> parametros)
        {
            return !(elemento is JsonObject objeto) || objeto.All(p =>
                !parametros.TryGetValue(Chave(p.Key), out string valor) || valor == "" || Texto(p.Value) == valor);
        }

        private static JsonNode Filtrar(JsonNode dados, Dictionary<string, string> parametros)
        {
            if (dados is JsonArray lista)
            {
                var restantes = lista.Where(e => Corresponde(e, parametros)).Select(e => e.DeepClone()).ToArray();
                return restantes.Length > 0 ? new JsonArray(restantes) : null;
            }
            return Corresponde(dados, parametros) ? dados : null;
        }

        private static JsonObject Mensagem(string codigo, string texto)
        {
            return new JsonObject { ["cod_msg"] = codigo, ["msg"] = texto };
        }
    }
}
