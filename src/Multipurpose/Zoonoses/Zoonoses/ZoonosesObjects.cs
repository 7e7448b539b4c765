namespace Zoonoses
{
    public static class ZoonosesObjects
    {
    }
}
