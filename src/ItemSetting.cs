/*
 * Defines eighteen inventory items keyed 1 to 18, each with a name and crafting fields, and pairs
 * each item with sprites assigned in the Inspector. GetItemData builds a new ItemSettingBase from
 * one table entry plus the sprite at the same index in itemSP and itemGetSP, so the item ID also
 * serves as an array index. Every item here has empty text and face, isSynthesis false, and -1 for
 * both synthesisNumber and completionNumber. The overseas table is empty, and GetItemData does not
 * read it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemSetting : MonoBehaviour 
{
    // Japanese
	public Sprite[] itemSP;
	/// <summary>
	/// Both sprite arrays are indexed directly by item ID, so each needs at least 19 elements to
	/// cover IDs 1 to 18. The table's IDs never reach element 0.
	/// </summary>
	public Sprite[] itemGetSP;
	/// <summary>
	/// This is an instance field, unlike the static hint table, so each ItemSetting component
	/// builds its own dictionary.
	/// </summary>
	public Dictionary<int, ItemSettingBase> itemSetting = new Dictionary<int, ItemSettingBase>() {
		{ 1,  new ItemSettingBase(){ 
				itemNumber = 1, 
				itemName = "钥匙", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 2,  new ItemSettingBase(){ 
				itemNumber = 2, 
				itemName = "猫的雕塑", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 3,  new ItemSettingBase(){ 
				itemNumber = 3, 
				itemName = "章鱼坛子", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 4,  new ItemSettingBase(){ 
				itemNumber = 4, 
				itemName = "书", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 5,  new ItemSettingBase(){ 
				itemNumber = 5, 
				itemName = "红色宝石", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 6,  new ItemSettingBase(){ 
				itemNumber = 6, 
				itemName = "章鱼的墨汁", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 7,  new ItemSettingBase(){ 
				itemNumber = 7, 
				itemName = "螺丝刀", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 8,  new ItemSettingBase(){ 
				itemNumber = 8, 
				itemName = "油画刮刀", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 9,  new ItemSettingBase(){ 
				itemNumber = 9, 
				itemName = "超辣辣酱", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 10,  new ItemSettingBase(){ 
				itemNumber = 10, 
				itemName = "超辣生肉", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 11,  new ItemSettingBase(){ 
				itemNumber = 11, 
				itemName = "灯", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 12,  new ItemSettingBase(){ 
				itemNumber = 12, 
				itemName = "拨火棍", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 13,  new ItemSettingBase(){ 
				itemNumber = 13, 
				itemName = "匕首", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 14,  new ItemSettingBase(){ 
				itemNumber = 14, 
				itemName = "扭曲的铁棒", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 15,  new ItemSettingBase(){ 
				itemNumber = 15, 
				itemName = "紫外线灯", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 16,  new ItemSettingBase(){ 
				itemNumber = 16, 
				itemName = "玫瑰的花苞", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1, 
				completionNumber = -1
			} 
		},
		{ 17,  new ItemSettingBase(){ 
				itemNumber = 17, 
				itemName = "水晶玫瑰", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
		{ 18,  new ItemSettingBase(){ 
				itemNumber = 18, 
				itemName = "门的画", 
				itemText = string.Empty, 
				face = string.Empty, 
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			} 
		},
	};

    // Overseas
	public Dictionary<int, ItemSettingBase> itemSetting_Overseas = new Dictionary<int, ItemSettingBase>() {};

	/// <summary>
	/// An ID missing from the table throws KeyNotFoundException at the first lookup. An ID that is
	/// in the table but beyond either sprite array's length throws IndexOutOfRangeException.
	/// </summary>
	public ItemSettingBase GetItemData(int itemID)
	{
		ItemSettingBase itemData = new ItemSettingBase ();

		itemData.itemNumber = itemSetting [itemID].itemNumber;
		itemData.itemName = itemSetting [itemID].itemName;
		itemData.itemText = itemSetting [itemID].itemText;
		// The sprites come from the component's arrays, not from the table entry; for example, ID
		// 7 uses itemSP[7] and itemGetSP[7].
		itemData.itemImage = itemSP [itemID];
		itemData.itemGetImage = itemGetSP [itemID];
		itemData.face = itemSetting [itemID].face;
		itemData.isSynthesis = itemSetting [itemID].isSynthesis;
		itemData.synthesisNumber = itemSetting [itemID].synthesisNumber;
		itemData.completionNumber = itemSetting [itemID].completionNumber;

		return itemData;
	}
}

/// <summary>
/// Data record for one item. The table entries leave the two Sprite fields unset, and GetItemData
/// fills them from the arrays.
/// </summary>
public class ItemSettingBase
{
	public int 		itemNumber;
	public string	itemName;
	public string	itemText;
	public Sprite	itemImage;
	public Sprite	itemGetImage;
	public string	face;
	public bool		isSynthesis;
	public int		synthesisNumber;
	public int		completionNumber;
}
