/*
 * Ranks tree item levels as Group, Detector and Sensor, numbered one to three.
 */
namespace OpcServerFramework
{
    public enum Hierarchy
    {
        Group = 1,
        Detector = 2,
        Sensor = 3
    }
}
