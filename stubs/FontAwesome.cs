// Stand-in for the outside icon-font package FontAwesome.Sharp (not served here): the two enums and
// the values the dashboard's buttons name. No glyphs are drawn.
namespace FontAwesome.Sharp
{
    public enum IconChar { None, Check }
    public enum IconFont { Auto }
}
