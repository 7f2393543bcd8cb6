/*
 * Holds a snapshot of one Revit element's id, insertion point and host, plus optional facing and
 * hand orientation and rotation, all readable and replaceable through properties.
 */
using Autodesk.Revit.DB;

namespace TorraBex.Revit.Extentions.Forms;
public class SelectedElementsInfo
{
    private ElementId _id;
    private XYZ _insertionPoint;
    private Element _host;
    private XYZ _facingOrientation;
    private XYZ _handOrientation;
    private double _rotation;

    public XYZ HandOrientation { get => _handOrientation; set => _handOrientation = value; }
    public XYZ FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
    public double Rotation { get => _rotation; set => _rotation = value; }
    public Element Host { get => _host; set => _host = value; }

    /// <summary>
    /// Leaves both orientation vectors null and rotation at zero until the setters assign them.
    /// </summary>
    public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
    }
    /// <summary>
    /// Arguments come in the order facing, rotation, hand orientation, which differs from the field
    /// order.
    /// </summary>
    public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
        _facingOrientation = facing;
        _rotation = rotation;
        _handOrientation = handOrientation;
    }

    /// <summary>
    /// Like the other properties, these store whatever value is assigned, null included.
    /// </summary>
    public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
    public ElementId Id { get => _id; set => _id = value; }
}
