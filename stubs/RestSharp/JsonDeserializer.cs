// Substituto: RestSharp.Deserializers.JsonDeserializer não existe no RestSharp 106.15.0; o trabalho é do RestSharp.Serialization.Json.JsonSerializer.
namespace RestSharp.Deserializers
{
    public class JsonDeserializer : RestSharp.Serialization.Json.JsonSerializer
    {
    }
}
