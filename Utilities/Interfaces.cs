using System;

namespace taltaVel.Interfaces
{
    public delegate void EventHandler(object sender, EventArgs e);

    /// <summary>
    /// A gadget that the host shell loads and shows.
    /// </summary>
    public interface IGadget
    {
        event EventHandler closeGadget;
        event EventHandler clickGadget;

        string HomeBttnContent { get; set; }

        string GUID { get; }

        void InitUI();

        void ShowUI();

        void Release();
    }

    /// <summary>
    /// A gadget that is handed the host that owns it.
    /// </summary>
    public interface IParent
    {
        IOwner Parent { get; set; }
    }

    /// <summary>
    /// The host that a gadget goes back to.
    /// </summary>
    public interface IOwner
    {
        void GoBack();
    }
}
