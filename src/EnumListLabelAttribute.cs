using UnityEngine;
using System;

// Unity public GameObject array to Enum.
// attribution.
public class EnumListLabelAttribute : PropertyAttribute
{
	/// <summary>
	/// Enum whose names label the array elements, e.g. typeof(STAGE_BTN) on MenuStage.obj_btn_set.
	/// </summary>
	public Type m_enumType = null;
	
	public EnumListLabelAttribute( Type i_type ) 
	{
		this.m_enumType = i_type;
	}
}
