/*
 * Declares an internal Utility class that has no members.
 */
namespace BeamageInstaller
{
    class Utility
    {
    }
}
