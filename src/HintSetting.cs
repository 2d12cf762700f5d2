/*
 * Stores the game's hint texts in a static table keyed by hint ID 1 to 15, each entry with a
 * title, a short hint and a fuller hint. Callers can get one entry or a page of seven. GetHintData
 * copies one entry into a new object. GetHintDataList copies the table and picks the IDs that fall
 * on the requested page, and GetMaxPage derives the page count from the same table size. The page
 * logic assumes that IDs run from 1 without gaps. The overseas table is empty, and none of these
 * methods read it.
 */
using System.Collections.Generic;
using UnityEngine;

public class HintSetting : MonoBehaviour
{
    // Japanese
	private static Dictionary<int, HintSettingBase> hintSetting = new Dictionary<int, HintSettingBase>() {
		{ 1, new HintSettingBase(){
				hintTitle = "门的打开方法",
				hintDetail = "在初始房间的地上仔细寻找吧",
				hintMoreDetail = "从裂开的地砖下拿到「钥匙」再打开柜子的门。把猫的雕塑放到门旁边的台子上。" }
		},
		{ 2, new HintSettingBase(){
				hintTitle = "书的谜题",
				hintDetail = "从床的抽屉里拿到「书」，整理一下书柜吧。要解开谜题请注意书脊。",
				hintMoreDetail = "提示在挂着很多画的房间里的沙发上。将书重新排列，使标题的首字母能拼成「ROSE」。" }
		},
		{ 3, new HintSettingBase(){
				hintTitle = "章鱼的应对",
				hintDetail = "床的抽屉不见了，会出现章鱼的足。",
				hintMoreDetail = "书架的梯子左边有一个可以打开的柜子。可以得到「章鱼坛子」" }
		},
		{ 4, new HintSettingBase(){
				hintTitle = "壁炉的谜题",
				hintDetail = "壁炉和画之间有一个谜题板。谜题板上的滴落状墨汁是提示。",
				hintMoreDetail = "大门两边各有一个蝙蝠的雕塑，雕塑底座上有图案。在「章鱼墨汁」的选择状态下点击谜题板。答案是将「R正中间」「L左右两边」涂黑。" }
		},
		{ 5, new HintSettingBase(){
				hintTitle = "得到螺丝刀的方法",
				hintDetail = "书架不见后，出现两个可以进入的新房间。螺丝刀就在其中一间里，仔细看一下墙壁吧。",
				hintMoreDetail = "螺丝刀插在大衣左边的墙壁里。请注意如果移动大衣的话会被遮盖住无法拾取。" }
		},
		{ 6, new HintSettingBase(){
				hintTitle = "日记旁边小箱子的谜题",
				hintDetail = "用「螺丝刀」将乌鸦油画的金属名牌取下后，会得到油画刮刀。",
				hintMoreDetail = "日记中写的「月夜中的玫瑰下」是提示。对着床上方画中的玫瑰使用油画刮刀。答案是「2913」" }
		},
		{ 7, new HintSettingBase(){
				hintTitle = "乌鸦的应对",
				hintDetail = "日记中有写着提示。",
				hintMoreDetail = "对着壁炉房间的「生肉」使用超辣辣酱会得到「超辣生肉」。对着乌鸦使用「超辣生肉」。" }
		},
		{ 8, new HintSettingBase(){
				hintTitle = "老婆婆的应对",
				hintDetail = "老婆婆想要光亮，可以寻找一下。",
				hintMoreDetail = "回到初始的房间。用「螺丝刀」将左边的灯取下来。" }
		},
		{ 9, new HintSettingBase(){
				hintTitle = "壁炉旁边箱子的谜题",
				hintDetail = "要解开这个迷题需要返回到有「章鱼」「乌鸦」「老婆婆」油画的房间。发生改变的不仅仅是画面吧？",
				hintMoreDetail = "画框的颜色与谜题边框的颜色对应，名牌中「o」的颜色与谜题圆圈的颜色对应。答案是「方形边框:星・水滴・火焰」「圆圈:绿・红・黄」" }
		},
		{ 10, new HintSettingBase(){
				hintTitle = "打不开的笼子",
				hintDetail = "去帮助一下被抓住的猫咪吧。",
				hintMoreDetail = "用「匕首」将绳子切断。" }
		},
		{ 11, new HintSettingBase(){
				hintTitle = "拨火棍和扭曲的铁棒",
				hintDetail = "有老婆婆在的门变成了仓库。得到「拨火棍」后对着壁炉使用，地板上会出现发光的物品。",
				hintMoreDetail = "壁炉旁的箱子会出现第二层。用「扭曲的铁棒」将箱子底部左上和右下的软木塞取下。" }
		},
		{ 12, new HintSettingBase(){
				hintTitle = "玻璃罩的谜题",
				hintDetail = "打开木箱的第二层会得到紫外线灯。底部的蝙蝠图案是提示。试试使用紫外线灯吧。",
				hintMoreDetail = "蝙蝠有四只分别是初始房间的两个雕像、壁炉上的画、床头的图案。将蝙蝠的左右眼组合起来会得到数字。答案是「8342」" }
		},
		{ 13, new HintSettingBase(){
				hintTitle = "宝物的拿取方法",
				hintDetail = "玻璃罩的谜题解开后会得到「玫瑰的花苞」。提示在日记中。",
				hintMoreDetail = "将「玫瑰的花苞」放进花瓶后，移动大衣。花瓶中的花苞会发生变化。" }
		},
		{ 14, new HintSettingBase(){
				hintTitle = "保险柜的谜题",
				hintDetail = "得到水晶玫瑰后花瓶的图案会发生变化。",
				hintMoreDetail = "花瓶的图案和保险柜的图案一致。按压顺序有在魔法阵中写到。答案是「左・上・下・右・左」" }
		},
		{ 15, new HintSettingBase(){
				hintTitle = "逃脱的方法",
				hintDetail = "保险柜的谜题解开后会得到「门的画」，将画放进没有画的空白画框中。",
				hintMoreDetail = "魔法阵后面的门会发生变化。" }
		}
	};

    // Overseas
	private static Dictionary<int, HintSettingBase> hintSetting_Overseas = new Dictionary<int, HintSettingBase>() {
	};

	/// <summary>
	/// Returns a fresh copy, so a caller can edit it without changing the table. An ID not in the
	/// table, such as 0 or 16, makes the indexer throw KeyNotFoundException.
	/// </summary>
	public HintSettingBase GetHintData(int hintID)
	{
		HintSettingBase hintData = new HintSettingBase ();

		hintData.hintTitle = hintSetting[hintID].hintTitle;
		hintData.hintDetail = hintSetting[hintID].hintDetail;
		hintData.hintMoreDetail = hintSetting[hintID].hintMoreDetail;

		return hintData;
	}

	public Dictionary<int, HintSettingBase> GetHintDataList(int page)
	{
		// Page 1 starts at ID 1, page 2 at ID 8 and page 3 at ID 15. Page 0 or below starts at a
		// negative ID, which is then looked up and throws.
		int startNumber = 7 * (page - 1) + 1;
		Dictionary<int, HintSettingBase> hintSettingList = new Dictionary<int, HintSettingBase> ();

		foreach (KeyValuePair<int, HintSettingBase> item in hintSetting)
		{
			hintSettingList[item.Key] = item.Value;
		}

		Dictionary<int, HintSettingBase> listPage = new Dictionary<int, HintSettingBase> ();
		// Takes up to seven consecutive IDs and stops once an ID passes the entry count. With 15
		// entries, page 3 returns only ID 15 and page 4 returns an empty dictionary.
		for (int i = startNumber; i <= startNumber + 6; i++) 
		{
			if (i > hintSettingList.Count) 
			{
				break;
			}
			// The loop compares the ID with the count rather than checking that the key exists, so
			// a gap in the IDs would throw here.
			listPage [i] = hintSettingList [i];
		}

		return listPage;
	}

	/// <summary>
	/// Gives the entry count divided by seven, rounded up: 15 entries are 2 remainder 1, so 3
	/// pages, while 14 entries give exactly 2.
	/// </summary>
	public static int GetMaxPage()
	{
		int page;
		 
		Dictionary<int, HintSettingBase> hintSettingList = new Dictionary<int, HintSettingBase> ();
		foreach (KeyValuePair<int, HintSettingBase> item in hintSetting)
		{
			hintSettingList[item.Key] = item.Value;
		}

		page = hintSettingList.Count;
		if (page % 7 == 0)
		{
			page /= 7;
		} else {
			page = page / 7 + 1;
		}

		return page;
	}
}

/// <summary>
/// Plain holder for one hint's title, short hint and fuller hint.
/// </summary>
public class HintSettingBase
{
	public string	 hintTitle;
	public string	 hintDetail;
	public string	 hintMoreDetail;
}
