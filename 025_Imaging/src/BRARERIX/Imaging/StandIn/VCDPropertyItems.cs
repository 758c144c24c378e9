// Stand-in for the camera SDK's VCD property tree (VCDPropertyItems) and the property interfaces
// the VCD helpers use (range, switch, button). A device's tree holds the elements its camera
// offers; the stand-in cameras offer none, so every lookup finds nothing.
using System;

namespace BRARERIX.Imaging
{
    /// <summary>A range property: an integer value between RangeMin and RangeMax in steps of Delta.</summary>
    public interface VCDRangeProperty
    {
        int RangeMin { get; }
        int RangeMax { get; }
        int Delta { get; }
        int Default { get; }
        int Value { get; set; }
    }

    /// <summary>A switch property (on/off, e.g. an automation).</summary>
    public interface VCDSwitchProperty
    {
        bool Available { get; }
        bool Switch { get; set; }
    }

    /// <summary>A button property (a one-push action).</summary>
    public interface VCDButtonProperty
    {
        void Push();
    }

    /// <summary>
    /// The property tree of a device: items (brightness, gain, ...) with elements (value, auto,
    /// one push, ...) that expose interfaces (range, switch, button, ...). The stand-in cameras
    /// offer no adjustable properties, so the tree is empty.
    /// </summary>
    public class VCDPropertyItems
    {
        internal VCDPropertyItems()
        {
        }

        /// <summary>True when the device offers the item.</summary>
        public bool this[Guid aItemId]
        {
            get { return false; }
        }

        /// <summary>The element of an item, or null when the device lacks it.</summary>
        public object Find(Guid aItemId, Guid aElementId)
        {
            return null;
        }

        /// <summary>The interface of an element, or null when the device lacks it.</summary>
        public object Find(Guid aItemId, Guid aElementId, Guid aInterfaceId)
        {
            return null;
        }
    }
}
