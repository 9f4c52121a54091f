/*
 * Writes and reads the level answers as a levels root holding one level element per level. Each
 * level holds a rus and an eng text, in the same order as the two arrays.
 */
using System.IO;
using System.Xml;
using UnityEngine;

public class XMLParser {
	private const string root = "levels";
	private const string lvl = "level";
	private const string eng = "eng";
	private const string rus = "rus";

	public XMLParser() {}

	/// <summary>
	/// Writes every entry of the arrays, so el needs at least as many items as rl.
	/// </summary>
	public static void SaveXML(string[] rl, string[] el) {
		// Writes under the Resources folder of Application.dataPath, the folder LoadXML reads from
		// through Resources.Load.
		var path = Path.Combine(Application.dataPath, "Resources/answers.xml");
		using(XmlWriter writer = XmlWriter.Create(path)) 			
		{
			writer.WriteStartDocument();
			writer.WriteStartElement(root);	
			for(int i = 0; i < rl.Length; i++){
				writer.WriteStartElement(lvl);	
				writer.WriteElementString(rus, rl[i]); 
				writer.WriteElementString(eng, el[i]); 
				writer.WriteEndElement();
			}	
			writer.WriteEndElement();
			writer.WriteEndDocument();
		} 		
	}

	/// <summary>
	/// Fills the given arrays in place; they are not resized, so they must already have a slot for
	/// every level element.
	/// </summary>
	public static void LoadXML(ref string[] rl, ref string[] el) {
		var asset = Resources.Load("answers") as TextAsset;
		StringReader txt = new StringReader (asset.text);

		using (XmlReader reader = XmlReader.Create(txt)) {
			// i counts level elements, so the rus and eng texts of the second level go to slot 1.
			int i = -1;
			while(reader.Read()) {
				if (reader.IsStartElement()) {
					if(reader.Name.Equals(lvl)){
						i++;
					}
					if(reader.Name.Equals(rus)){
						// Read moves to the element's content and its trimmed value is stored, or
						// an empty string when the reader has nothing more.
						rl[i] = reader.Read() ? reader.Value.Trim() : string.Empty;
					}
					if(reader.Name.Equals(eng)){
						el[i] = reader.Read() ? reader.Value.Trim() : string.Empty;
					}
				}
			}
		}
	}
}
