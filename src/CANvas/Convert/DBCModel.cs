/*
 * Holds parsed DBC data: messages with an ID, name, DLC and signal list, signals stored as
 * open-ended named properties, and custom column types that each decide whether a string is an
 * acceptable value.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace CANvas.Convert
{
    public class DBCMessage
    {
        private long m_id;
        private const uint IDADJUSTMENT = 0x80000000;
        
        public long Id
        {
            get { return m_id; }
            set
            {
                // The flag is computed first because it picks how the ID is stored: above 0x7ff
                // (the 11-bit maximum, 2047) the top bit is removed, e.g. 0x80000100 is stored as
                // 0x100 with IdOverElevenBit true.
                IdOverElevenBit = value > 0x7ff;
                m_id = IdOverElevenBit ? value - IDADJUSTMENT : value;
            }
        }
        public string Name { get; set;}
        public bool IdOverElevenBit { get; set; }
        public List<DBCSignal> Signals { get; set; }
        public int DLC { get; set; }

        public DBCMessage()
        {
            Signals = new List<DBCSignal>();
        }
    }

    public class CustomColumnBase
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public virtual bool HasValidValue(string input)
        {
            // The base type rejects every input; only the subclasses accept values.
            return false;
        }
    }

    public class CustomColumnDouble : CustomColumnBase
    {
        public Double Minimum { get; set; }
        public Double Maximum { get; set; }

        public override bool HasValidValue(string input)
        {
            var value = 0.0;

            // Both bounds are exclusive: with Minimum 0 and Maximum 10, "5" passes but "0", "10"
            // and non-numeric text fail.
            if (!double.TryParse(input, out value) || (value <= Minimum || value >= Maximum))
                return false;
            
            return true;
        }
    }

    public class CustomColumnEnum : CustomColumnBase
    {
        public List<String> ValueList { get; set; }

        public CustomColumnEnum()
        {
            ValueList = new List<string>();
        }

        public override bool HasValidValue(string input)
        {
            // Uses the list's default string equality, so the match is exact and case-sensitive.
            return ValueList.Contains(input);
        }
    }

    public class DBCSignal
    {
        public Dictionary<String, Object> Properties = new Dictionary<string, object>();
        public Object this[string name]
                {
                  get { 
                      // An unknown name yields null instead of throwing; the setter adds or
                      // overwrites.
                      if (Properties.ContainsKey(name))
                        return Properties[name];

                      return null;
                    }
                  set { 
                    Properties[name] = value; 
                  }
                }
    }
}
