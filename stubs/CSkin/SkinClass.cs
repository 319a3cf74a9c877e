// Stand-in for the skin library: enums of namespace CCWin.SkinClass.
namespace CCWin.SkinClass
{
    public enum ControlState { Normal, Hover, Pressed }

    public enum RoundStyle { None, All }
}
