// Stand-in for the animation library's IAuraLayer interface, which cannot be had here.
// AuraDev.LayerTable only holds them, so it has no members.
namespace AsusAuraAnimation
{
    public interface IAuraLayer
    {
    }
}
