/*
 * Gives get and set access to a CfmUIStateController.
 */
namespace CfmUI.StateMachine
{
    public interface ICfmUIStateControllerHolder
    {
        CfmUIStateController StateController
        {
            get;
            set;
        }
    }
}
