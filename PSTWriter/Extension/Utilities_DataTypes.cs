// Named by a using alias of RedemptionWriter; none of its types is used there.
namespace Extension.Utilities_DataTypes
{
}
