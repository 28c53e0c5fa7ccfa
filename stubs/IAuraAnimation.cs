// Stand-in for the animation library's IAuraAnimation interface, which cannot be had here.
// AuraDev.animation only holds one, so it has no members.
namespace AsusAuraAnimation
{
    public interface IAuraAnimation
    {
    }
}
