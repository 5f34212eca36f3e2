// Stand-in for the platform's AD500 point library: the points of a plain text file, one
// "name,type,value" line a point.
using System;
using System.IO;
using System.Collections.Generic;

namespace AD500
{
    public class PointLib
    {
        public float CurXDia = 0;
        public float CurYDia = 0;
        public List<string> m_names = new List<string>();
        public List<short> m_types = new List<short>();
        public List<float> m_values = new List<float>();

        public PointLib(string filename)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] fields = line.Split(',');
                if (fields.Length == 3)
                {
                    m_names.Add(fields[0].Trim().ToUpper());
                    m_types.Add(Convert.ToInt16(fields[1]));
                    m_values.Add(Convert.ToSingle(fields[2]));
                }
            }
        }

        /// <summary>
        /// The index stays -1 when the name is unknown.
        /// </summary>
        public void PointIndex(string name, ref short index)
        {
            index = (short)m_names.IndexOf(name.Trim().ToUpper());
        }

        public void PointType(short index, ref short type)
        {
            if (index >= 0 && index < m_types.Count)
            {
                type = m_types[index];
            }
        }

        public void PointValue(short index, ref float value)
        {
            if (index >= 0 && index < m_values.Count)
            {
                value = m_values[index];
            }
        }

        public void SetPointValue(short index, float value)
        {
            if (index >= 0 && index < m_values.Count)
            {
                m_values[index] = value;
            }
        }
    }
}
