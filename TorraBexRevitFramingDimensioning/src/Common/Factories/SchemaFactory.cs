/*
 * Builds Revit extensible-storage schemas that anyone can read and write, each named by the
 * constructor argument and holding one map field keyed by Guid.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace TorraBex.Revit.FramingDimensioning.Common.Factories
{
public class SchemaFactory : IFactory<Schema, Guid>
{
    private string _name;
    
    public SchemaFactory(string name)
    {
        _name = name;
    } 
    
    public Schema Create(Guid id)
    {
        // The map's value type defaults to string.
        return Create<string>(id);
    }
    
    public Schema Create<T>(Guid id)
    {
        SchemaBuilder builder = new SchemaBuilder(id);
        builder.SetReadAccessLevel(AccessLevel.Public);
        builder.SetWriteAccessLevel(AccessLevel.Public);
        builder.SetSchemaName(_name);
        // The field is always called "name", whatever the schema name, and its values are of type
        // T.
        builder.AddMapField("name", typeof(Guid), typeof(T));
        return builder.Finish();
    }
}
}
