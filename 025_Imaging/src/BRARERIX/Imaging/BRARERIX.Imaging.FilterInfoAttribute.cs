namespace BRARERIX.Imaging {
    using System;

    /// <summary>
    /// Attribute that carries a filter name, stored once at construction and exposed read-only
    /// through Name.
    /// </summary>
    public class FilterInfoAttribute : Attribute {
        public FilterInfoAttribute(string name) {
            m_Name = name;
        }

        /// <summary>
        /// Gets the name of this filter.
        /// </summary>
        public string Name => m_Name;
        private string m_Name;
    }
}
