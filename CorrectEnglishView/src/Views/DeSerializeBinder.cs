/*
 * Resolves types during deserialization by type name alone, ignoring the stream's assembly name.
 */
using System;
using System.Runtime.Serialization;

namespace VelteVel.Views
{
    class DeSerializeBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            return Type.GetType(typeName);
        }
    }
}
