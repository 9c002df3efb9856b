namespace CfmUI
{
    using System.Windows.Forms;

    using CfmShared;
    using CfmShared.Data;
    using CfmShared.Streams;
}
