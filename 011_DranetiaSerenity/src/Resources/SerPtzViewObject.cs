/*
 * Carries the x, y and z integers that click-to-center (as percentages) and zoom-to-box (as box
 * coordinates) post to their view links.
 */
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerPtzViewObject : SerResourceBase
    {
        public SerPtzViewObject(int x, int y, int z)
        {
            Type = "PtzViewObject";
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public int x { get; set; }
        public int y { get; set; }
        public int z { get; set; }
    }
}
