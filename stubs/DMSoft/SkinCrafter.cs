// Stand-in for the third-party skinning component DMSoft.SkinCrafter, which no package
// registry serves. The program only declares a field of this type and calls no member,
// so this is a plain Component with no members of its own: the forms keep their own look.
namespace DMSoft
{
    public class SkinCrafter : System.ComponentModel.Component
    {
    }
}
