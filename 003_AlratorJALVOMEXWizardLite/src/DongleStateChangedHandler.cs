/*
 * Declares a callback signature for dongle state changes that carries only the sender.
 */
namespace Alrator.JALVOMEX.Wizard.Lite
{
    public delegate void DongleStateChangedHandler(object sender);
}
