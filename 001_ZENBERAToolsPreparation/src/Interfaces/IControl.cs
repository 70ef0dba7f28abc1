/*
 * Wizard step contract: initial Back/Next availability and step visibility.
 */
namespace ZENBERA.Tools.Preparation.Interfaces
{
    public interface IControl
    {
        bool BackEnable { get; }

        bool NextEnable { get; }

        bool ControlVisible { get; set; }
    }
}
