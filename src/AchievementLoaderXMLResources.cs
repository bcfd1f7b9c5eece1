/*
 * Reads achievement definitions from an XML text asset loaded through Resources and turns them
 * into Achievement objects in file order. The reader walks the nodes forward once: an opening
 * achievement element creates a new Achievement from its id attribute, each text node is kept in
 * lastNodeValue, and each closing child tag copies that text into the matching property. The
 * closing achievement tag adds the finished object to the list. Child tags must therefore sit
 * inside an achievement element, because loadedAchievement is null before the first one.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

using UnityEngine;

/// <summary>
/// Loader for achievements that come from XML files stored in the <c>Resources</c> folder.
/// </summary>
public class AchievementLoaderXMLResources : AchievementLoader
{
    #region Inspector Fields

    /// <summary>
    /// Only the file name without its extension is passed to Resources.Load, so a value such as
    /// "Achievements.xml" still loads the asset "Achievements".
    /// </summary>
    public string achievementFilename = "Achievements";
    public string resourceFolder = "Resources";

    #endregion

    /// <summary>
    /// Loads achievements and generates a list of <see cref="Achievement"/> objects from an XML file.
    /// </summary>
    public override List<Achievement> LoadAchievementsFromDatasource()
    {
        List<Achievement> loadedAchievements = new List<Achievement>();

        // fullPath is a text asset inside the resources folder
        TextAsset theAchievementText = (TextAsset)Resources.Load(Path.GetFileNameWithoutExtension(achievementFilename), typeof(TextAsset));

        // A missing asset gives an empty list rather than null, so callers can still read Count.
        if (theAchievementText == null)
        {
            return loadedAchievements;
        }

        XmlTextReader xmlReader = new XmlTextReader(new MemoryStream(theAchievementText.bytes));
        // With no resolver, the reader does not fetch external resources that the document refers
        // to.
        xmlReader.XmlResolver = null;

        Achievement loadedAchievement = null;
        // Holds only the most recent text node. An empty element has no text node, so it reuses
        // the previous value.
        string lastNodeValue = null;

        while (xmlReader.Read())
        {
            switch (xmlReader.NodeType)
            {
                case XmlNodeType.Element:
                    if (xmlReader.Name == "achievement")
                    {
                        loadedAchievement = new Achievement();
                        // A missing or non-numeric id throws, which stops the whole load.
                        loadedAchievement.AchievementID = XmlConvert.ToInt32(xmlReader.GetAttribute("id"));
                    }
                    break;
                case XmlNodeType.Text:
                    lastNodeValue = xmlReader.Value;
                    break;
                case XmlNodeType.EndElement:
                    if (xmlReader.Name == "achievement")
                    {
                        loadedAchievements.Add(loadedAchievement);
                    }
                    else if (xmlReader.Name == "name")
                    {
                        loadedAchievement.Name = lastNodeValue;
                    }
                    else if (xmlReader.Name == "description")
                    {
                        loadedAchievement.Description = lastNodeValue;
                    }
                    else if (xmlReader.Name == "secret")
                    {
                        // XmlConvert accepts only "true", "false", "1" or "0" here.
                        loadedAchievement.Secret = XmlConvert.ToBoolean(lastNodeValue);
                    }
                    else if (xmlReader.Name == "points")
                    {
                        // The Points setter stores the absolute value, so -5 is saved as 5.
                        loadedAchievement.Points = XmlConvert.ToInt32(lastNodeValue);
                    }
                    else if (xmlReader.Name == "goal")
                    {
                        loadedAchievement.Goal = XmlConvert.ToSingle(lastNodeValue);
                    }
                    else if (xmlReader.Name == "iconid")
                    {
                        loadedAchievement.IconID = XmlConvert.ToInt32(lastNodeValue);
                    }
                    else if (xmlReader.Name == "soundeffectid")
                    {
                        loadedAchievement.SoundeffectID = XmlConvert.ToInt32(lastNodeValue);
                    }
                    else if (xmlReader.Name == "achievementValueType")
                    {
                        // The match is exact, so any other text, including "Time", gives the
                        // points type.
                        if (lastNodeValue == "time")
                        {
                            loadedAchievement.AchievementValueType = AchievementValueTypeEnum.time;
                        }
                        else
                        {
                            loadedAchievement.AchievementValueType = AchievementValueTypeEnum.points;
                        }
                    }
                    break;
            }
        }

        return loadedAchievements;
    }
}
