// Stand-in for the Easy Save 2 store asset: one JSON file on disk per path, holding every tag
// saved to it ("path?tag=name").
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public static class ES2
{
    public static bool Exists(string path)
    {
        return File.Exists(path);
    }

    public static void Save<T>(T data, string identifier)
    {
        var (path, tag) = Split(identifier);
        var tags = Read(path);
        tags[tag] = JsonSerializer.SerializeToElement(data);
        File.WriteAllText(path, JsonSerializer.Serialize(tags));
    }

    public static T Load<T>(string identifier)
    {
        var (path, tag) = Split(identifier);
        return Read(path)[tag].Deserialize<T>();
    }

    static (string, string) Split(string identifier)
    {
        int i = identifier.IndexOf("?tag=");
        return (identifier.Substring(0, i), identifier.Substring(i + 5));
    }

    static Dictionary<string, JsonElement> Read(string path)
    {
        return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
    }
}
