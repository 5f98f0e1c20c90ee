/*
 * Declares an InstallPath class that has no members.
 */
namespace CameraInstaller
{
    class InstallPath
    {
    }
}
