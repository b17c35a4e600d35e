/*
 * Maps a BatteryTest XML document onto objects. Each result element becomes an Instance, whose
 * instance attribute is its index and whose r, p and v children become ResultField, PropertyField
 * and ValueField objects in one array, in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelroLia.BatteryInfo
{
    [Serializable]
    [XmlRoot("BatteryTest")]
    public class Batteries
    {
        [XmlElement("result")]
        public Instance[] Instances { get; set; }
    }

    [Serializable]
    public class Instance
    {
        [XmlAttribute("instance")]
        public string Index { get; set; }

        [XmlElement("r", typeof(ResultField))]
        [XmlElement("p", typeof(PropertyField))]
        [XmlElement("v", typeof(ValueField))]
        public Field[] Info { get; set; }
    }

    public abstract class Field
    {
        [XmlAttribute("i")]
        public string Id { get; set; }

        [XmlText]
        public string Text { get; set; }

        /// <summary>
        /// Each subclass puts its element letter in front of Id. An element p with i="3" and text
        /// 1200 yields ("p3", "1200"), and a missing i attribute leaves just the letter as the key.
        /// </summary>
        public abstract KeyValuePair<string, string> Info { get; }
    }

    [Serializable]
    public class ResultField : Field
    {
        public override KeyValuePair<string, string> Info
        {
            get
            {
                return new KeyValuePair<string, string>("r" + Id, Text);
            }
        }
    }

    [Serializable]
    public class PropertyField : Field
    {
        public override KeyValuePair<string, string> Info
        {
            get
            {
                return new KeyValuePair<string, string>("p" + Id, Text);
            }
        }

    }

    [Serializable]
    public class ValueField : Field
    {
        public override KeyValuePair<string, string> Info
        {
            get
            {
                return new KeyValuePair<string, string>("v" + Id, Text);
            }
        }
    }

}
