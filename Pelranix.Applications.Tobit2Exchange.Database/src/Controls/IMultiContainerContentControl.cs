/*
 * Declares the contract for a content control with pending changes that can be saved or rejected.
 */
using System;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
    public interface IMultiContainerContentControl
    {
        event EventHandler ChangesExistChanged;
        void SaveChanges();
        void RejectChanges();
        bool ChangesExist { get; }
        bool Visible { get; }
    }
}
