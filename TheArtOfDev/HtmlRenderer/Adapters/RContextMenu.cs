using System;
using TheArtOfDev.HtmlRenderer.Adapters.Entities;

namespace TheArtOfDev.HtmlRenderer.Adapters
{
    /// <summary>
    /// Adapter for native context menu.
    /// </summary>
    public abstract class RContextMenu : IDisposable
    {
        /// <summary>
        /// Get the amount of menu items in the menu.
        /// </summary>
        public abstract int ItemsCount { get; }

        /// <summary>
        /// Add divider to the end of the menu.
        /// </summary>
        public abstract void AddDivider();

        /// <summary>
        /// Add item to the end of the menu. 
        /// </summary>
        /// <param name="text">the text of the item</param>
        /// <param name="enabled">is the item can be selected</param>
        /// <param name="onClick">event to invoke when item is selected</param>
        public abstract void AddItem(string text, bool enabled, EventHandler onClick);

        /// <summary>
        /// Remove the last divider in the menu if exists.
        /// </summary>
        public abstract void RemoveLastDivider();

        /// <summary>
        /// Show the context menu on top of the given control on the given location.
        /// </summary>
        /// <param name="parent">the parent control to show on top of it</param>
        /// <param name="location">the location to show the menu</param>
        public abstract void Show(RControl parent, RPoint location);

        /// <summary>
        /// Cleanup held resources
        /// </summary>
        public abstract void Dispose();
    }
}
