// Substituto: RestSharp.Serializers.JsonSerializer não existe no RestSharp 106.15.0; o trabalho é do RestSharp.Serialization.Json.JsonSerializer.
namespace RestSharp.Serializers
{
    public class JsonSerializer : RestSharp.Serialization.Json.JsonSerializer
    {
    }
}
