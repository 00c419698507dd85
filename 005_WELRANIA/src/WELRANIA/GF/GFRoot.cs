using System;


using WELRANIA.GF.InternalServices;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.GF
{
    [WELRANIASerializable]
    public class GFRoot : IGFRenderTarget
    {
        /// <summary>
        /// Service host for internal needs.
        /// </summary>
        public IGFServiceHost ServiceHost { get; set; }

        [WELRANIADataMember]
        private IGFObject mainObject;

        public IGFObject MainObject
        {
            get
            {
                return mainObject;
            }
            set
            {
                if (ServiceHost != null)
                {
                    mainObject = value;
                }
                else
                {
                    throw new InvalidOperationException("The service host must be assigned before setting the main object.");
                }
            }
        }

        public GFRect RectToRenderTarget(GFRect rect)
        {
            var p0 = rect.P1;
            var p1 = rect.P3;

            p0 = ServiceHost.UnfixPointerPosition(p0);
            p1 = ServiceHost.UnfixPointerPosition(p1);

            rect.SetP1(p0);
            rect.MoveP3To(p1);

            return rect;
        }

        public void Render(IGFDrawingContext dc)
        {
            throw new InvalidOperationException("Cannot call Render on root.");
        }
    }
}
