/*
 * Reads user-facing text settings from XML, where the only recognized section is
 * CupChangeDescript. Parse finds that section by element name and its parser stores the first row
 * in a static field, so the value is shared across instances and read through the static
 * SeasonCupChangeDescript property. The class has no protobuf tags, so the data exists only after
 * an XML parse.
 */
using System.Collections.Generic;
using System.Xml;


public class UserCustomConfig : BaseConfig
    {
        public readonly string urlKey = "UserCustomConfig";

         public override void Parse(XmlNode node)
        {
            base.Parse(node);
            if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
            if (childNodes == null || childNodes.Count == 0) return;
            for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
                if (xmlElement.Name == "CupChangeDescript")
                {
                    ParseCupChangeDescriptNode(xmlElement);
                }
            }
        }

        //"Cup"变化描述
        private static  UserCustomConfig.CupChangeDescript cupChangeDescript ;
        public void ParseCupChangeDescriptNode(XmlNode node)
        {
            // The static field is reset before the null and child checks, so a null or empty
            // section yields an object with blank fields, not null.
            cupChangeDescript = new UserCustomConfig.CupChangeDescript();
            if (node == null) return;
            XmlNodeList morenodes = node.ChildNodes;
            if (morenodes == null || morenodes.Count == 0) return;
            List<CupChangeDescript> CupChangeDescriptNodeList = new List<CupChangeDescript>();
            for (int i = 0; i < morenodes.Count; i++)
            {
                if (!morenodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                CupChangeDescript configCupChangeDescript = new CupChangeDescript();
                XmlElement morenode = (XmlElement)morenodes[i];
                // A missing or non-numeric Id throws here, leaving the static field at the fresh
                // empty object.
                configCupChangeDescript.Id = int.Parse(morenode.GetAttribute("Id"));
                configCupChangeDescript.Win_AddStar = morenode.GetAttribute("Win_AddStar");
                configCupChangeDescript.Win_NotAddStar = morenode.GetAttribute("Win_NotAddStar");
                configCupChangeDescript.Flat = morenode.GetAttribute("Flat");
                configCupChangeDescript.Failure_StarNoChange = morenode.GetAttribute("Failure_StarNoChange");
                configCupChangeDescript.Failure_StarDownupgrade = morenode.GetAttribute("Failure_StarDownupgrade");
                CupChangeDescriptNodeList.Add(configCupChangeDescript);
            }
            // Only the first row is kept; with rows of Id 1 and Id 2, SeasonCupChangeDescript
            // returns the Id 1 row and the second is parsed then dropped.
            if (CupChangeDescriptNodeList.Count > 0)
            {
                cupChangeDescript = CupChangeDescriptNodeList[0];
            }
        }
        //赛季描述
        public static CupChangeDescript SeasonCupChangeDescript
        {
            // Returns null until ParseCupChangeDescriptNode has run at least once.
            get
            {
                return cupChangeDescript;
            }
            // The setter has no body, so any assignment from inside the class is silently
            // discarded.
            private set
            {
            }
        }

        /// <summary>
        /// Plain holder for outcome texts; only Id is numeric.
        /// </summary>
        public class CupChangeDescript
        {
            public int Id; //id
            public string Win_AddStar;	//胜利 加星
            public string Win_NotAddStar;	//胜利 不加星
            public string Flat ;	//平局 不变
            public string Failure_StarNoChange;	//失败 星级不变
            public string Failure_StarDownupgrade;	//失败 星级下降
        }
    }
