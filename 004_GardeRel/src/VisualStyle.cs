/*
 * Six Office 2007 and 2010 color styles with explicit values 0 through 5.
 */
namespace GardeRel
{
    public enum VisualStyle
    {
        Office2007Black = 0,
        Office2007Blue = 1,
        Office2007Silver = 2,
        Office2010Black = 3,
        Office2010Blue = 4,
        Office2010Silver = 5
    }
}
