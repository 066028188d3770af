/*
 * Static helpers for a 2D scene: the main camera's visible world area, a sprite's world bounds,
 * picking the object under a screen point, and level metadata read from an XML text resource.
 * LevelDetail depends on LoadXml, which returns null on any load or parse failure.
 */
using UnityEngine;
using System.Xml;
using System;

public class Utilities {
	public static Rect ScreenToWorldArea() {
		Vector3 worldSW = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelRect.xMin,Camera.main.pixelRect.yMin,0));
		Vector3 worldNE = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelRect.xMax,Camera.main.pixelRect.yMax,0));
		Vector3 diff = worldNE - worldSW;
		// The origin is the bottom-left world corner. For example, SW (-8, -5) and NE (8, 5) give
		// Rect(-8, -5, 16, 10).
		Rect worldArea = new Rect(worldSW.x,worldSW.y, diff.x, diff.y);
		return worldArea;
	}

	public static Rect ObjectDimentions(GameObject obj) {
		if (obj != null) {
			SpriteRenderer spriteRender = obj.GetComponent<SpriteRenderer>();
			if (spriteRender != null) {
				float x = obj.transform.position.x - spriteRender.bounds.size.x / 2;
				// y is the sprite's top edge, not its bottom. A sprite at (2, 3) with bounds 4x2
				// gives Rect(0, 4, 4, 2).
				float y = obj.transform.position.y + spriteRender.bounds.size.y / 2;		
				float size_x = spriteRender.bounds.size.x;
				float size_y = spriteRender.bounds.size.y;
				return new Rect(x,y,size_x,size_y);
			}
		}
		// A null object or a missing SpriteRenderer gives an all-zero rect.
		return new Rect(0,0,0,0);
	}

	public static GameObject SelectObject(Vector3 touch) {
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(touch);
		// Physics.Raycast hits only 3D colliders, so objects with only 2D colliders are never
		// returned.
		if (Physics.Raycast(ray,out hit) && hit.collider != null) {
			return hit.collider.gameObject;
		}
		return null;
	}

	public static XmlDocument LoadXml(string filename) {
		XmlDocument xmlDoc = null;
		try {
			TextAsset textFile = (TextAsset) Resources.Load(filename);
			xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(textFile.text);
		} catch(System.Exception) {
			Debug.Log(string.Format("cannot find file {0}",filename));
			xmlDoc = null;
		}
		// After a failure this is null.
		return xmlDoc;
	}

	public static LevelDetails LevelDetail(string levelname) {
		XmlDocument xmlDoc = LoadXml(levelname);
		if (xmlDoc != null) {
			LevelDetails level_details = new LevelDetails();
			// Without a level root, an empty LevelDetails is still returned. Missing child
			// elements leave their fields unset.
			XmlNode root_node = xmlDoc.SelectSingleNode("level");
			if (root_node != null) {
				XmlNode title_node = root_node.SelectSingleNode("name");
				if (title_node != null) {
					level_details.Title = title_node.InnerText;
				}
				XmlNode map_width_node = root_node.SelectSingleNode("mapwidth");
				if (map_width_node != null) {
					level_details.MapWidth = map_width_node.InnerText;
				}
				XmlNode map_height_node = root_node.SelectSingleNode("mapheight");
				if (map_height_node != null) {
					level_details.MapHeight = map_height_node.InnerText;
				}
				XmlNode developer_node = root_node.SelectSingleNode("designer");
				if (developer_node != null) {
					level_details.Developer = developer_node.InnerText;
				}
				XmlNode description_node = root_node.SelectSingleNode("description");
				if (description_node != null) {
					level_details.Description = description_node.InnerText;
				}
			}
			return level_details;
		}
		return null;
	}
}
