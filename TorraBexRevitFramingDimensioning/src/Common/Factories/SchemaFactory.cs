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
        // Values default to text.
        return Create<string>(id);
    }
    
    public Schema Create<T>(Guid id)
    {
        SchemaBuilder b = new SchemaBuilder(id);
        // Any add-in may read and write.
        b.SetReadAccessLevel(AccessLevel.Public);
        b.SetWriteAccessLevel(AccessLevel.Public);
        b.SetSchemaName(_name);
        // One map field, Guid keys to T values.
        b.AddMapField("name", typeof(Guid), typeof(T));
        return b.Finish();
    }
}
}
