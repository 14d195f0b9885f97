/*
 * Holds a list of zoom steps and tracks which step is current through an index that a TrackBar can
 * drive. Each step has a scale factor and vertical and horizontal distances. SetScale should run
 * after the steps are added. It can reverse the steps, then picks the step whose scale is exactly
 * 1 (or else the first step), and sets the TrackBar range so that its positions map one to one
 * onto list indexes. The Scale and distance getters read from the current step.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K
{
    public class MsdViewScaleItem
    {
        public double Scale;
        public int VerticalScaleDistance;
        public int HorizontalScaleDistance;

        public MsdViewScaleItem(double nScale, int nVerticalScaleDistance, int nHorizontalScaleDistance)
        {
            Scale = nScale;
            VerticalScaleDistance = nVerticalScaleDistance;
            HorizontalScaleDistance = nHorizontalScaleDistance;
        }

        public MsdViewScaleItem Clone()
        {
            return new MsdViewScaleItem(Scale, VerticalScaleDistance, HorizontalScaleDistance);
        }
    }

    public class MsdViewScale : List<MsdViewScaleItem>
    {
        private int m_nScaleIndex;

        public MsdViewScale()
        {
            // -1 means no step has been chosen yet; each getter treats it as 0.
            m_nScaleIndex = -1;
        }

        public void SetScaleIndex(TrackBar tb)
        {
            // The TrackBar position is used directly as the list index, so this depends on the
            // range that SetScale gave the TrackBar.
            m_nScaleIndex = tb.Value;
        }

        public void SetScale(TrackBar tb, bool bReverse)
        {
            if (bReverse)
            {
                // Reverse works in place, so each call with bReverse true flips the order again.
                Reverse();
            }

            // For example, scales 0.5, 1, 2 give index 1, and with no exact 1 the index is 0; an
            // empty list keeps -1.
            m_nScaleIndex = (Count > 0) ? 0 : -1;
            for (int i = 0; i < Count; i++)
            {
                if (base[i].Scale == 1D)
                {
                    m_nScaleIndex = i;
                    break;
                }
            }

            if (tb != null)
            {
                tb.Minimum = 0;
                tb.Maximum = base.Count - 1;
                tb.Value = m_nScaleIndex;
            }
        }

        public double Scale
        {
            get
            {
                // The fallback to 0 is stored, so it stays in effect after this read.
                if (m_nScaleIndex < 0)
                {
                    m_nScaleIndex = 0;
                }
                return base[m_nScaleIndex].Scale;
            }
        }

        public int VerticalScaleDistance
        {
            get
            {
                if (m_nScaleIndex < 0)
                {
                    m_nScaleIndex = 0;
                }
                return base[m_nScaleIndex].VerticalScaleDistance;
            }
        }

        public int HorizontalScaleDistance
        {
            get
            {
                if (m_nScaleIndex < 0)
                {
                    m_nScaleIndex = 0;
                }
                return base[m_nScaleIndex].HorizontalScaleDistance;
            }
        }
     }
}
