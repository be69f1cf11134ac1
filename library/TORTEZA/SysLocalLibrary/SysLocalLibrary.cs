// Named by a using of NormalMailViewPresenter; none of its types is used there.
namespace TORTEZA.SysLocalLibrary
{
}
