/*
 * Event data that carries one combo box string, set in the constructor and read-only afterwards.
 */
using System;

namespace DrawTools
{
    public class SacaleComboxEventArgrs : EventArgs
    {
        private string m_comboxValue;
        public string ComboxValue { get { return this.m_comboxValue; } }
        public SacaleComboxEventArgrs(string comboxValue)
        {
            this.m_comboxValue = comboxValue;
        }
    }
}
