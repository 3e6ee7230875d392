/*
 * Declares the thermometer indicator's Applied flag, an integer Mode, and two double values named
 * T1 and T2.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IThermometerIndicator
    {
        bool Applied { get; set; }
        int Mode { get; set; }

        double T1 { get; set; }
        double T2 { get; set; }
    }
}
