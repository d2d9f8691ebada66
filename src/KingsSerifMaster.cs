/*
 * Maps a distance to a line of the king's dialogue, keeping Japanese and English texts in two
 * static dictionaries keyed by distance. GetSerif picks a dictionary by language and returns the
 * text whose key is the nearest one at or below the given distance.
 */
using UnityEngine;
using System.Collections.Generic;



/// <summary>
/// 王様のセリフ.
/// </summary>
public class KingsSerifMaster {

	/// <summary> 日本語セリフ </summary>
	private static readonly Dictionary<int, string> JPN_SERIF_MAP = new Dictionary<int, string>()
	{
		{ 0,   @"おお、なんとも暇そうな勇者よ！▼.暇潰しがてら、この世界の平和を守ってくれ！" },
		{ 1,   @"どうじゃ、操作には慣れたかのう。▼.「進む」と「戻る」だけじゃから簡単じゃろう。" },
		{ 3,   @"発動スキルの詳細説明が欲しいのではないか？▼.左上のメニューボタンを押してメニューを開き、▼.ステータス詳細を見ると確認できるのじゃ。" },
		{ 6,   @"実は最近、東の廃墟にすむゴブリンどもが、▼.少々チョーシにのっておってな。▼.ちょっと行って泣かしてきてくれんかのう。" },
		{ 15,  @"なんと！ゴブリンのリーダーを倒したか！▼.これでやつらも大人しくなるじゃろう。ざまぁ☆" },
		{ 22,  @"先日はゴブリン討伐ご苦労であった！▼.今度は吊り橋を渡った先の平原へ行ってくれ。▼.何やら王を名乗る不届き者がおるようなんじゃ。" },
		{ 30,  @"ケダモンキング…。クマであったか。▼.クマの分際で王を名乗るとは笑わせるのう。" },
		{ 38,  @"ほお、今度は湿地帯を冒険しておるのか。▼.感じるぞ…。その先に王を名乗る者の気配を！" },
		{ 49,  @"今回はキノコ界の王を潰してくれたようじゃの。▼.お主、実はすごい暇人じゃのう。見直したぞ☆" },
		{ 57,  @"なにがボスゴリラじゃ！10年早いわい！▼.動物園にぶち込んでやろうかのう。ホッホッホ。" },
		{ 63,  @"なんと、お化け屋敷まで冒険しておるのか。▼.暇が潰れていいのう。いいゲーム見つけたのう。" },
		{ 78,  @"そういえば「カラーエディット」は知っとるか？▼.タイトル画面でUIの色変更ができるのじゃよ。" },
		{ 85,  @"「スライムの森」とは。なら、おるじゃろうな。▼.スライムの王を名乗るものが！！" },
		{ 96,  @"やはりスライムキングがおったか。▼.スライムごときが王冠をかぶるなど、▼.ワシは絶対に認めんぞ！のう！" },
		{ 103, @"このゲーム、同じことの繰り返しじゃと思うか？▼.そのとおりじゃ！" },
		{ 109, @"なんと、雲の上まで行ったのか！いいのう。▼.あぁ～、ワシも神様になりたいのう～。" },
		{ 117, @"ゲームのレビューはもうしてくれたかのう？▼.作者は褒めらると頑張るぞ。マジだぞ。" },
		{ 124, @"レアモンスターにはもう遭遇したか？▼.ミミックなど、４種類おるぞ。" },
		{ 132, @"そういえば冒険の目的を伝えてなかったかのう。▼.暇潰しじゃよ。" },
		{ 145, @"ワシの話の最後にお小遣いが貰えるじゃろ？▼.アレは冒険中に積み立てておる金なのじゃ。" },
		{ 156, @"店の商品に(+)がついたものがあるじゃろう。▼.アレは既に所持している装備の上位Lv版じゃ。" },
		{ 168, @"モンスターがどの装備をドロップするかは、▼.決まっておるのじゃ。宝石もじゃ。" },
		{ 180, @"砂漠か。サボテンのモンスターはおるか？▼.だとしたらサボテンの王が出る時は近いぞ！" },
		{ 192, @"やはりおったか、サボキング！▼.サボテンっておいしいのかのう。" },
		{ 205, @"砂漠の夜は冷えるらしいぞ。▼.体に気を付けていつまでも暇を潰すのじゃ。" },
		{ 217, @"順調に暇を潰しておるようじゃのう。結構結構！" },
		{ 499, @"もうそんなところまで行ってしまったのか…。▼.作者のアプデ作業が間に合っておらんようじゃ。▼.アンインストールせずにそのまま待つのじゃ！" },
		{ 501, @"え？仮置きの魔王を倒した？……えっ？" }
	};

	/** 英語セリフ */
	private static readonly Dictionary<int, string> ENG_SERIF_MAP = new Dictionary<int, string>()
	{
		{ 0,  "ＧＲＥＥＴＩＮＧＳ\u3000ＷＡＲＲＩＯＲ！▼.ＢＲＡＶＥＬＹ\u3000ＧＯ\u3000ＦＯＲＴＨ！" },
	};

	/// <summary>
	/// セリフ取得
	/// </summary>
	/// <param name="distance">距離</param>
	/// <returns>最も近い距離のセリフ文字列</returns>
	public static string GetSerif(bool eng, int distance)
	{
		// Counts down one integer at a time, so the first key found is the largest one not above
		// distance. For example, distance 20 checks 20 through 16 with no hit and returns the
		// Japanese text at key 15. A call can take up to distance + 1 lookups.
		for( int i = distance; i >= 0; i-- )
		{
			if(eng)
			{
				// The English map holds only key 0, so with eng set every non-negative distance
				// ends at the same greeting.
				if( ENG_SERIF_MAP.ContainsKey( i ) )
				{
					return ENG_SERIF_MAP[i];
				}
			}
			else
			{
				if( JPN_SERIF_MAP.ContainsKey( i ) )
				{
					return JPN_SERIF_MAP[i];
				}
			}
		}
		// Both maps contain key 0, so this is reached only for a negative distance, where the loop
		// body never runs.
		return string.Empty;
	}
}
