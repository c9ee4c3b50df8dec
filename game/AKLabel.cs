/*
 * Wraps one on-screen GUIText label created from a prefab, keeping its position, size, opacity and
 * active flag in fields alongside the component. The constructor sets up a centred, bold, white
 * label. Each setter then writes both its field and the matching GUIText property, so those fields
 * mirror what is shown.
 */
using UnityEngine;

[System.Serializable]
public class AKLabel : object{
	public Transform self;
	private Transform shadow;
	public int iTag;
	
	public Vector2 position;
	public int opacity;	
	public float size;
	public bool active;
	
	public AKLabel(Transform prefab, Vector3 pos, string text, float sz){
		// Only the x and y of pos are kept; z is used just for the instantiated object's depth.
		position = pos;
		// The transform sits at the origin in x and y, so screen placement comes only from
		// pixelOffset, which is set from position below.
		self = (Transform)Object.Instantiate(prefab, new Vector3(0,0,pos.z + 1), Quaternion.identity);
		self.guiText.text = text;
		// The cast truncates, so a size of 14.7 gives a 14-point font.
		self.guiText.fontSize = (int)sz;
		self.guiText.anchor = TextAnchor.MiddleCenter;
		self.guiText.alignment = TextAlignment.Center;
		self.guiText.fontStyle = FontStyle.Bold;
		
		self.guiText.material.color = Color.white;
		self.guiText.pixelOffset = position;
		size = sz;
		iTag = 0;
		// Reads back the alpha of the white material just set, so a new label starts at opacity
		// 255.
		opacity = (int)(self.guiText.material.color.a * 255);
	}
	//Setters
	public virtual void setString(string text){
		self.gameObject.guiText.text = text;
	}
	public virtual void setPosition(Vector2 pos){
		position = pos;
		self.gameObject.guiText.pixelOffset = position;
	}
	public virtual void setSize(float sz){
		size = sz;
		self.gameObject.guiText.fontSize = (int)size;
	}
	public virtual void setAnchor(TextAnchor anchor){
		self.guiText.anchor = anchor;
	}
	public virtual void setAlignment(TextAlignment alignment){
		self.guiText.alignment = alignment;
	}
	public virtual void setColor(Color color){
		self.gameObject.guiText.material.color = color;
	}
	/// <summary>
	/// Opacity runs from 0 to 255 and keeps the current RGB; for example, 128 becomes alpha
	/// 128/255, about 0.50.
	/// </summary>
	public virtual void setOpacity(int opc){
		opacity = opc;
		self.gameObject.guiText.material.color = new Color(self.gameObject.guiText.material.color.r, self.gameObject.guiText.material.color.g, self.gameObject.guiText.material.color.b, opacity/255f);
	}
	public virtual void setShadowColor(Color color){}
	public virtual void setFont(Font font){
		self.gameObject.guiText.font = font;
	}
	public virtual void setActive(bool bl){
		active = bl;
		self.gameObject.active = bl;
	}
	
	
	
}
