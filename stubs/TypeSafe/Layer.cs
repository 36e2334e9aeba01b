// Stand-in for TypeSafe's Layer (a named layer index with its mask) and InputAxis (a named input axis).
namespace TypeSafe
{
    public struct Layer
    {
        private readonly string m_name;
        private readonly int m_index;

        public Layer(string name, int index)
        {
            m_name = name;
            m_index = index;
        }

        public string name { get { return m_name; } }
        public int index { get { return m_index; } }
        public int mask { get { return 1 << m_index; } }

        public static implicit operator int(Layer layer)
        {
            return layer.m_index;
        }

        public override string ToString()
        {
            return m_name;
        }
    }

    public class InputAxis
    {
        public InputAxis(string name)
        {
        }
    }
}
