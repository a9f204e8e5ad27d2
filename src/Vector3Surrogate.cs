using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// Vector3 is not marked serializable, so the save code hands BinaryFormatter this surrogate,
/// which stores a Vector3 as its x, y and z.
/// </summary>
public class Vector3Surrogate : ISerializationSurrogate
{
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
    {
        Vector3 vector = (Vector3)obj;
        info.AddValue("x", vector.x);
        info.AddValue("y", vector.y);
        info.AddValue("z", vector.z);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        return new Vector3(info.GetSingle("x"), info.GetSingle("y"), info.GetSingle("z"));
    }
}
