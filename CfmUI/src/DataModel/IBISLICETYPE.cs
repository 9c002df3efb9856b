/*
 * Three values named Passive, Switch and Active.
 */
namespace CfmUI.DataModel
{
    public enum IBISLICETYPE
    {
        Passive,
        Switch,
        Active,
    }
}
