using System;
using BRARERIX.Imaging;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;


namespace BRARERIX.Imaging.VCDHelpers
{
    /// <summary>
    /// Simplify the access of the VCDProperty interfaces all parameters of a video capture device.
    /// </summary>
    public class VCDSimpleProperty
    {
        /// <summary>
        /// Ctor of VCDSimpleProperty
        /// </summary>
        /// <param name="Tree">The root of the VCDProperty Item tree.</param>
        public VCDSimpleProperty(VCDPropertyItems Tree)
        {
            // Every lookup goes through the tree, so it is checked here; a null tree would
            // otherwise fail only at its first use.
            if (Tree == null)
                throw new ArgumentNullException("Tree");
            internalTree = Tree;
        }

        /// <summary>
        /// Checks if a automation property is supported.
        /// </summary>
        /// <param name="id">Identifier string of the switch element</param>
        /// <returns>true indicates the property is supported</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool AutoAvailable(Guid id)
        {
            // Any exception from the fetch or from reading Available is swallowed and reported as
            // false. Callers cannot tell an absent element from a failed read.
            try
            {
                VCDSwitchProperty prop = VCDSimpleModule.fetchCheckedAutoItf(id, internalTree);
                return prop.Available;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Checks if a automation property is supported.
        /// </summary>
        /// <param name="id">Identifier string of the switch element</param>
        /// <returns>true indicates the property is supported</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool AutoAvailable(String id)
        {
            // Parsing happens outside the try in the Guid overload. A null string throws
            // ArgumentNullException and a malformed one throws FormatException, instead of
            // returning false.
            Guid idg = new System.Guid(id);
            return AutoAvailable(idg);
        }

        /// <summary>
        /// Checks if a switch property is supported.
        /// </summary>
        /// <param name="id">Identifier string of the switch element</param>
        /// <returns>true indicates the property is supported.</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool SwitchAvailable(String id)
        {
            // Switch support and automation support share one check, because both resolve the
            // element through fetchCheckedAutoItf.
            return AutoAvailable(id);
        }

        /// <summary>
        /// Checks if a switch property is supported.
        /// </summary>
        /// <param name="id">Identifier string of the switch element</param>
        /// <returns>true indicates the property is supported.</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool SwitchAvailable(Guid id)
        {
            return AutoAvailable(id);
        }

        /// <summary>
        /// Checks if a property is supported.
        /// </summary>
        /// <param name="id">Identifier string of the element.</param>
        /// <returns>true indicates the property is supported.</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Available(System.String id)
        {
            System.Guid Idg = new System.Guid(id);
            return Available(Idg);
        }

        /// <summary>
        /// Checks if a property is supported.
        /// </summary>
        /// <param name="id">Identifier Guid of the element.</param>
        /// <returns>true indicates the property is supported.</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Available(System.Guid id)
        {            
            // As in AutoAvailable, any exception during the lookup becomes false.
            try
            {
                // The blue and red white balance elements count as available only when found
                // beneath the VCDID_WhiteBalance item. Every other id goes through the tree
                // indexer.
                if (id == VCDGUIDs.VCDElement_WhiteBalanceBlue
                    || id == VCDGUIDs.VCDElement_WhiteBalanceRed)
                {
                    return internalTree.Find(VCDGUIDs.VCDID_WhiteBalance, id) != null ? true : false;
                }
                return internalTree[id];
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// Executes a one push command of a VCD Property.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a convenient method for VCDGuids.  VCD_ELEMENT_PushButton. 
        /// </para>
        /// </remarks>
        /// <paramname="id">Identifier string for the property to execute the one push command on.</param>
        public void OnePush(System.String id)
        {
            System.Guid Idg = new System.Guid(id);
            OnePush(Idg);
        }

        /// <summary>
        /// Executes a one push command of a VCD Property.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a convenient method for VCDGuids.  VCD_ELEMENT_PushButton. 
        /// </para>
        /// </remarks>
        /// <paramname="id">Identifier Guid for the property to execute the one push command on.</param>
        public void OnePush(System.Guid id)
        {
            // Unlike the availability checks, nothing here catches exceptions, so a failure in the
            // fetch or in Push reaches the caller.
            VCDSimpleModule.fetchCheckedOnePushItf(id, internalTree).Push();
        }

        /// <summary>
        /// Returns the minimum value of a range property. The return value is converted depending on the delta of a property.
        /// </summary>
        /// <param name="id">Identifier string for the range property.</param>
        /// <returns>Integer value containing the minimum value of a range property.</returns>
        public int RangeMin(System.String id)
        {
            System.Guid Idg = new System.Guid(id);
            return RangeMin(Idg);
        }

        /// <summary>
        /// Returns the minimum value of a range property. The return value is converted depending on the delta of a property.
        /// </summary>
        /// <param name="id">Identifier Guid for the range property.</param>
        /// <returns>Integer value containing the minimum value of a range property.</returns>
        public int RangeMin(System.Guid id)
        {
            VCDRangeProperty range = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
            int delta = range.Delta;
            // Raw values are divided by the step size with integer division, which truncates
            // toward zero: a raw minimum of -7 with delta 2 gives -3. A delta of zero throws
            // DivideByZeroException.
            return range.RangeMin / delta;
        }

        /// <summary>
        /// Returns the maximum value of a range property. The return value is converted depending on the delta of a property.
        /// </summary>
        /// <param name="id">Identifier string for the range property.</param>
        /// <returns>Integer value containing the maximum value of a range property.</returns>
        public int RangeMax(System.String id)
        {
            System.Guid Idg = new System.Guid(id);
            return RangeMax(Idg);
        }

        /// <summary>
        /// Returns the maximum value of a range property. The return value is converted depending on the delta of a property.
        /// </summary>
        /// <param name="id">Identifier Guid for the range property.</param>
        /// <returns>Integer value containing the maximum value of a range property.</returns>
        public int RangeMax(System.Guid id)
        {
            VCDRangeProperty range = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
            int delta = range.Delta;
            // This uses the same scaling as RangeMin. A raw maximum of 255 with delta 4 gives 63,
            // and the remainder is dropped.
            return range.RangeMax / delta;
        }

        /// <summary>
        /// Returns the default value of a range property. The return value is converted depending on the delta of a property.
        /// </summary>
        /// <param name="id">Identifier string for the range property.</param>
        /// <returns>Integer value containing the default value of a range property.</returns>
        public int DefaultValue(System.String id)
        {
            System.Guid Idg = new System.Guid(id);
            return DefaultValue(Idg);
        }

        /// <summary>
        /// Returns the default value of a range property. The return value is converted depending on the delta of a property.
        /// </summary>
        /// <param name="id">Identifier Guid for the range property.</param>
        /// <returns>Integer value containing the default value of a range property.</returns>
        public int DefaultValue(System.Guid id)
        {
            VCDRangeProperty range = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
            int delta = range.Delta;
            // This uses the same scaling: a raw default of 100 with delta 10 gives 10.
            return range.Default / delta;
        }

        /// <summary>
        /// Returns the delta value of a range property.
        /// </summary>
        /// <param name="id">Identifier string for the range property.</param>
        /// <returns>Integer value containing the delta of a range property.</returns>
        public int Delta(System.String id)
        {
            System.Guid Idg = new System.Guid(id);
            return Delta(Idg);
        }

        /// <summary>
        /// Returns the delta value of a range property.
        /// </summary>
        /// <param name="id">Identifier Guid for the range property.</param>
        /// <returns>Integer value containing the delta of a range property.</returns>
        public int Delta(System.Guid id)
        {
            VCDRangeProperty range = VCDSimpleModule.fetchCheckedRangeItf(id, internalTree);
            // Delta is returned unscaled, because it is the divisor the other range accessors use.
            return range.Delta;
        }

        /// <summary>
        /// Returns the automation accessor class.
        /// </summary>
        /// <value>An instance of <see cref="AutoAccess"/>.</value>
        public AutoAccess Automation
        {
            get
            {
                // Each call builds a fresh accessor. It holds only the parent, so every indexer
                // access reads the live tree.
                AutoAccess aa = new AutoAccess(this);
                return aa;
            }
        }

        /// <summary>
        /// Returns the switch accessor class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is a shortcut for <see cref="Automation"/>.
        /// </para>
        /// </remarks>
        /// <value>An instance of <see cref="AutoAccess"/>.</value>
        public AutoAccess Switch
        {
            get
            {
                // This returns the same accessor type as Automation, so switches and automation
                // flags are addressed the same way.
                AutoAccess aa = new AutoAccess(this);
                return aa;
            }
        }

        /// <summary>
        /// Returns the RangeValue accessor class.
        /// </summary>
        /// <value>An instance of <see cref="RangeAccess"/>.</value>
        public RangeAccess RangeValue
        {
            get
            {
                RangeAccess ra = new RangeAccess(this);
                return ra;
            }
        }

        private VCDPropertyItems internalTree;

        /// <summary>
        /// A class to access a range property with a numeric index. The value returned will be automatically converted with delta.
        /// </summary>
        public class RangeAccess
        {
            private VCDSimpleProperty parent;

            /// <summary>
            /// Access a range property by numeric index.
            /// </summary>
            /// <param name="id">Guid of the property identifier.</param>
            /// <returns>Returns an integer value of a property.</returns>
            public int this[System.Guid id]
            {
                get
                {
                    VCDRangeProperty range = null;
                    range = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
                    int delta = range.Delta;
                    // Reads are in step units: a raw value of 100 with delta 4 gives 25.
                    return range.Value / delta;
                }
                set
                {
                    VCDRangeProperty range = null;
                    range = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
                    // Writes are scaled back up, so the device receives a multiple of delta: 25
                    // with delta 4 writes 100. In the default unchecked context, a product beyond
                    // int range wraps around.
                    range.Value = range.Delta * value;
                }
            }

            /// <summary>
            /// Access a range property by string index.
            /// </summary>
            /// <param name="id">Guid string of the property identifier.</param>
            /// <returns>Returns an integer value of a property.</returns>
            public int this[System.String id]
            {
                get
                {
                    VCDRangeProperty range = null;
                    range = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
                    int delta = range.Delta;
                    // This uses the same scaling as the Guid indexer.
                    return range.Value / delta;
                }
                set
                {
                    VCDRangeProperty range = null;
                    range = VCDSimpleModule.fetchCheckedRangeItf(id, parent.internalTree);
                    // This uses the same scaling as the Guid indexer, with the same wrap-around on
                    // overflow.
                    range.Value = range.Delta * value;
                }
            }
            internal RangeAccess(VCDSimpleProperty sp)
            {
                parent = sp;
            }
        }

        /// <summary>
        /// A class to access switch properties with a numeric index.
        /// </summary>
        public class AutoAccess
        {
            private VCDSimpleProperty parent;

            /// <summary>
            /// Access a switch by a numeric index.
            /// </summary>
            /// <param name="id">Guid of the switch identifier.</param>
            /// <returns>Returns true for "on" and false for "off".</returns>
            public bool this[System.Guid id]
            {
                // U1 marshals the bool as a single byte rather than the default four-byte Win32
                // BOOL.
                [return: MarshalAs(UnmanagedType.U1)]

                get
                {
                    // The interface is fetched again on every access, and no handle is kept
                    // between get and set.
                    return VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch;
                }

                [param: MarshalAs(UnmanagedType.U1)]

                set
                {
                    VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch = value;
                }
            }

            /// <summary>
            /// Access a switch by a string index.
            /// </summary>
            /// <param name="id">Guid of the switch identifier.</param>
            /// <returns>Returns true for "on" and false for "off".</returns>
            public bool this[System.String id]
            {
                [return: MarshalAs(UnmanagedType.U1)]

                get
                {
                    return VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch;
                }

                [param: MarshalAs(UnmanagedType.U1)]

                set
                {
                    VCDSimpleModule.fetchCheckedAutoItf(id, parent.internalTree).Switch = value;
                }
            }
            internal AutoAccess(VCDSimpleProperty sp)
            {
                parent = sp;
            }
        }
    }
}
