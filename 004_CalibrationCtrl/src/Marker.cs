using System;
using System.Collections.Generic;
using CNCFont;

namespace CalibrationCtrl
{
    /// <summary>
    /// One sighting of a marker in a camera frame: its centre and radius in camera pixels.
    /// </summary>
    public class MarkerData
    {
        private Vector2 myCenter;
        private float myRadius;

        public MarkerData(Vector2 aCenter, float aRadius)
        {
            myCenter = aCenter;
            myRadius = aRadius;
        }

        public Vector2 Center { get { return myCenter; } }
        public float Radius { get { return myRadius; } }
    }

    /// <summary>
    /// A marker followed over the camera frames. Its centre and radius are the means of its
    /// sightings. It lives C_Life frames after its last sighting; LifeTick counts them down.
    /// </summary>
    public class Marker
    {
        /// <summary>
        /// Frames a marker outlives its last sighting: 10 ticks of 50 ms, half a second.
        /// </summary>
        public const int C_Life = 10;

        private List<MarkerData> myData = new List<MarkerData>();
        private int myLife;

        public Marker(MarkerData aData)
        {
            AddMarkerData(aData);
        }

        public void AddMarkerData(MarkerData aData)
        {
            myData.Add(aData);
            myLife = C_Life;
        }

        /// <summary>
        /// A sighting belongs to this marker when its centre lies within the marker's circle.
        /// </summary>
        public bool CheckMarkerData(MarkerData aData)
        {
            return (aData.Center - Center).Length <= Radius;
        }

        /// <summary>
        /// Counts one frame down; false once the marker has not been seen for C_Life frames.
        /// </summary>
        public bool LifeTick()
        {
            myLife--;
            return myLife > 0;
        }

        public int MarkerLife { get { return myLife; } }

        public int MarkerDataCount { get { return myData.Count; } }

        public Vector2 Center
        {
            get
            {
                Vector2 sum = new Vector2();
                foreach (MarkerData d in myData)
                    sum += d.Center;
                return new Vector2(sum.x / myData.Count, sum.y / myData.Count);
            }
        }

        public float Radius
        {
            get
            {
                float sum = 0;
                foreach (MarkerData d in myData)
                    sum += d.Radius;
                return sum / myData.Count;
            }
        }

        /// <summary>
        /// Median distance of the sightings from the centre: how far a single sighting typically
        /// strays.
        /// </summary>
        public float Median
        {
            get
            {
                List<float> dist = distances();
                dist.Sort();
                int n = dist.Count;
                return n % 2 == 1 ? dist[n / 2] : (dist[n / 2 - 1] + dist[n / 2]) / 2;
            }
        }

        /// <summary>
        /// Standard deviation of the sightings' distances from the centre.
        /// </summary>
        public float Deviation
        {
            get
            {
                List<float> dist = distances();
                float mean = 0;
                foreach (float d in dist)
                    mean += d;
                mean /= dist.Count;
                float var = 0;
                foreach (float d in dist)
                    var += (d - mean) * (d - mean);
                return (float)Math.Sqrt(var / dist.Count);
            }
        }

        private List<float> distances()
        {
            Vector2 center = Center;
            List<float> dist = new List<float>(myData.Count);
            foreach (MarkerData d in myData)
                dist.Add((d.Center - center).Length);
            return dist;
        }
    }
}
