using System;
using System.Collections.Generic;

using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.InternalServices;
using WELRANIA.Utils;
using WELRANIA.Utils.Extensions;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.GF
{
    /// <summary>
    /// The base class of visible element. It is the basic node of the visible element tree.
    /// </summary>
    [WELRANIASerializable]
    public abstract class GFView : GFObject, IGFView
    {
        #region Constructors
        /// <summary>
        /// Views made with a root start visible, unscaled and opaque. The parameterless constructor
        /// leaves these unset, for deserialization.
        /// </summary>
        public GFView(GFRoot root) : base(root)
        {
            Visible = true;
            Scale = new GFSize(1, 1);
            Opacity = 1;
        }

        protected GFView() { }
        #endregion Constructors

        #region Properties
        /// <summary>SubViews holds the list of all views contained in this view.</summary>
        [WELRANIADataMember]
        protected WELRANIAList<IGFView> subViewList = new WELRANIAList<IGFView>();
        public IList<IGFView> SubViewList
        {
            get
            {
                return subViewList.ReadOnlyWrapper;
            }
        }

        /// <summary>Visible property.</summary>
        [WELRANIADataMember]
        public virtual bool Visible { get; set; }

        [WELRANIADataMember]
        private GFRect rect;
        /// <summary>
        /// Raw field access that bypasses the setter's child notifications.
        /// </summary>
        protected GFRect InternalRect
        {
            get
            {
                return rect;
            }
        }
        /// <summary>Rect property.</summary>
        public virtual GFRect Rect
        {
            get
            {
                return rect;
            }
            // Children are notified only when position or size changes; a rotation-only change
            // notifies nobody.
            set
            {
                // Compared before assigning, because Position and Size read the field being
                // replaced.
                var positionChanged = value.Position != Position;
                var sizeChanged = value.Size != Size;
                rect = value;
                
                // notify children of container change psosition and size.
                if (positionChanged || sizeChanged)
                {
                    foreach (var view in subViewList)
                    {
                        (view as IGFNotifyContainerRectChanged).CastAndDo<IGFNotifyContainerRectChanged>(nc => nc.OnContainerRectChanged(positionChanged, sizeChanged));
                    }
                }
            }
        }

        /// <summary>Position property.</summary>
        public GFPoint Position
        {
            get
            {
                return Rect.Position;
            }
            set
            {
                // Position, Size and Rotation each rebuild the whole rect through the Rect setter,
                // so overrides of Rect see every change.
                Rect = new GFRect(value, Size, Rotation);
            }
        }
        /// <summary>Size property.</summary>
        public GFSize Size
        {
            get
            {
                return Rect.Size;
            }
            set
            {
                Rect = new GFRect(Position, value, Rotation);
            }
        }
        /// <summary>Rotation property.</summary>
        public double Rotation
        {
            get
            {
                return Rect.Rotation;
            }
            set
            {
                Rect = new GFRect(Position, Size, value);
            }
        }

        /// <summary>Scale property. Scale multiplies on rect.</summary>
        [WELRANIADataMember]
        public virtual GFSize Scale { get; set; }
        /// <summary>Opacity property.</summary>
        [WELRANIADataMember]
        public virtual double Opacity { get; set; }
        /// <summary>ClipClientRegion property. [True] when enabled.</summary>
        [WELRANIADataMember]
        public virtual bool ClipClientRegion { get; set; }
        /// <summary>
        ///Origin Offset property.
        ///This property defines how children are offset inside this view.<br/>
        /// <c>View.SubViewList[i].Rect.Position == View.SubViewList[i].Position - View.Origin </c>
        ///</summary>
        [WELRANIADataMember]
        public virtual GFPoint Origin { get; set; }
        /// <summary>ViewOffset property. The drawing of the content is offset by an amount.</summary>
        [WELRANIADataMember]
        public virtual GFPoint ViewOffset { get; set; }

        [WELRANIADataMember]
        private IGFView container;
        /// <summary>Container property. Direct Access is only allowed if you are changing the tree structure, i.e. in AddOrInsert method. Or the results will be undefined.</summary>
        public IGFView Container
        {
            get
            {
                return container;
            }
            set
            {
                SetContainer(value);
            }
        }

        /// <summary>
        /// Needs a root; a view created without one throws on any container change. The view then
        /// gets the assignment hook and a full position-and-size change notice.
        /// </summary>
        private void SetContainer(IGFView c)
        {
            if (Root == null)
            {
                throw new InvalidOperationException("Root is null.");
            }
            container = c;
            OnContainerAssigned(c);
            (this as IGFNotifyContainerRectChanged).CastAndDo<IGFNotifyContainerRectChanged>(nc => nc.OnContainerRectChanged(true, true));
        }

        protected virtual void OnContainerAssigned(IGFView c)
        {
            
        }
        #endregion
        
        #region Drawing Interface
        public virtual void Draw(IGFDrawingContext dc)
        {
            
        }
        #endregion

        /// <summary>
        /// The list is updated before Container is set, so handlers run with the view already in
        /// place. Returns false when the insert is refused.
        /// </summary>
        public virtual bool InsertView(int index, IGFView obj)
        {
            if (this.CanAddOrInsert(obj))
            {
                subViewList.Insert(index, obj);
                obj.Container = this;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only detaches a view whose container is this one; other views are left alone and false
        /// is returned.
        /// </summary>
        public virtual bool RemoveView(IGFView obj)
        {
            if (obj.Container == this)
            {
                subViewList.Remove(obj);
                obj.Container = null;
                return true;
            }
            return false;
        }
    }
}
