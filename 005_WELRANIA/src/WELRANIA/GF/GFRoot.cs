/*
 * Top of a GF object tree and a render target that holds the service host and the serialized main
 * object. It maps rect corners through the host's pointer-position conversion. ServiceHost must be
 * assigned before MainObject, or the setter throws. Render always throws because the root cannot
 * be rendered itself.
 */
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
                // This enforces the setup order: assign ServiceHost first, then MainObject.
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
            var topLeft = rect.P1;
            var bottomRight = rect.P3;

            // Each corner is converted on its own, and with no ServiceHost assigned this line
            // throws a NullReferenceException.
            topLeft = ServiceHost.UnfixPointerPosition(topLeft);
            bottomRight = ServiceHost.UnfixPointerPosition(bottomRight);

            rect.SetP1(topLeft);
            rect.MoveP3To(bottomRight);

            return rect;
        }

        public void Render(IGFDrawingContext dc)
        {
            throw new InvalidOperationException("Cannot call Render on root.");
        }
    }
}
