using System.Collections.Generic;

/// <summary>
/// Turns a table file's text into rows and back (JsonSerializer is the default one).
/// </summary>
public interface Serializer
{
    List<T> Deserialize<T>(string content);
    string Serialize(object entity);
}
