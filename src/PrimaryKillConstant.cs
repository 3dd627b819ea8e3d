/*
 * Holds fixed game data as public arrays and hands out per-level tables: two lists of 11 text
 * lines, a 7-row table of 8 shorts, a 36-row table of 7 shorts, and one private builder per level.
 * Level reduces its argument modulo 36 and dispatches to the matching builder; playerPos also has
 * 36 rows. Each builder returns a newly allocated short[,] whose rows have either 6 or 7 columns,
 * so a caller has to read GetLength(1) rather than assume a width. The builders read no fields.
 */
using UnityEngine;

public class PrimaryKillConstant : MonoBehaviour {
    /// <summary>
    /// Eleven strings, so valid indices run 0 to 10. This is a public field on a MonoBehaviour, so
    /// Unity serializes it, and values set in the inspector replace these initial values.
    /// </summary>
    public string[] TargetStr={
		"Kill woman in white T-shirt ",
		"Kill man in black cap",
		"Kill woman in blue jeans",
		"Kill man in blue shirt",
		"Kill man on terrace",
		"Kill man who behind woman",
		"Kill Running gun man",
		"Kill attacker leaving from bank",
		"Kill attacker who driving the car",
		"Kill kidnaper",
		"Kill sniper",
		  };
    /// <summary>
    /// Eleven strings, the same count as TargetStr, so any index that is valid for one array is
    /// valid for the other.
    /// </summary>
    public string[] TargetStr2 = {
		"The person who will attack to hospital before he attack hospital kill him.",
		"A bank executive is carrying valuable documents in her fancy briefcase. Protect her through the darkness",
		"Some guys walikng around city center inciting unbridled violence.",
		"The presidential motorcade is coming and we must be sure the way is clear. Check the rooftop and eliminate any threats!",
		"Disciples of Hurg the almighty are being chased by a dangerous non believer. Make sure they escape unharmed!",
		"We have just confirmed the position of the sniper who's randomly shooting at innocent people! Eliminate him before he harmed anather victim!",
		"Those braved cops need your help!",
		"Extremists hires a contract killer to wipe out human rights activists. Be quick and kill the killer!",
		"We have just discovered that a spy has infiltrated this federal building to leak information.",
		"Our undercover agent exposed and having sensitive information.",
		"Protect school before the attack on school.",
		   };
	/// <summary>
	/// Seven rows of eight shorts; rows 1, 3 and 4 are identical. Unity does not serialize
	/// multidimensional arrays, so these values come only from this initializer and cannot be
	/// edited in the inspector.
	/// </summary>
	public short[,] carArr ={
		{10,36,205,9,208,441,18,398},
		{240,40,480,50,485,436,258,412},
		{20,100,-20,100,20,-400,-20,-400},
		{240,40,480,50,485,436,258,412},
		{240,40,480,50,485,436,258,412},
		{-435,450,-40,455,-20,240,-427,245},
		{477,-76,424,-400,147,-448,288,-12},
	};
	
	/// <summary>
	/// Holds 36 rows of seven shorts, split by blank lines into groups of 17, 4, 5, 5 and 5. In the
	/// sixth column most rows hold 4000; the exceptions are 2000, 9000, 9999, 3500, 3000 and 7999.
	/// The last column holds values from 0 to 10.
	/// </summary>
	public short[,] playerPos = {
		{ -57,41,-310 ,10, 50 , 4000 , 0 },
		{ 260,10,300 ,0 , 180 , 4000 , 1 },
		{ 550,40,30 ,10, 250 ,4000, 2 },
		{ 450,10,30 ,10,150 , 4000,3 },
		{ 1200,150,-250 ,10, 300 , 4000 , 4 },
		{ -90,10,165,0, 0 , 4000 , 5},
		{ -110,45,-225 ,10, 0 , 4000 ,6 },
		{ -80,35,-20 , 10,45 , 4000 ,7 },
		{ 265,25,350,10, 200 ,2000 , 8},
		{ -20,15,105 ,20, 95 ,4000, 9},
		{ -35,10,65,0, 150, 4000, 10},
		{ 366,95,-95,10,300 , 4000,10 },
		{ -285,10,212,30, 100 ,4000,8},
		{ 350,30,-200,0, 240,4000, 6},
		{ 560,50,60,0, -90 ,4000 ,6},
		{ -61,25,0,5,85, 4000, 6},
		{ 410,85,200,10, 230 ,4000 , 10},
		
		{ -61,25,-290,20,85 ,4000,6},
		{ -240,100,-160,10, 230 , 4000 , 10},
		{ 360,100,60,0, 200 , 4000, 10},
		{ 399,10,500,0, 160 , 4000,8},
		
		{ -336,42,335,10, 90 ,4000, 10},
		{ 150,50,-150,15, 210,4000, 9},
		{ -480,20,-450,0, 30 , 4000,7},
		{ 260,10,-440,0, 250 ,4000,6},
		{ 520,20,450,0, 190 , 9000,9},
		
		{ -200,200,300,10, 110 , 4000 , 10},
		{ 250,10,-100 ,0 , 200 ,4000 , 8 },
		{ 0,20,-120,-10, 170,4000, 10},
		{ 265,30,-335,0,0, 4000, 6 },
		{ 325,100,345,20,-90, 9999 , 0 },
		
		{ -200,200,300,10, 110 , 3500 , 10}, 
		{ 230,20,420,0, 200 , 4000 , 8 },
		{ 150,200,0,10, 250 , 3000 , 10},
		{ 265,30,-335,0,0, 4000 , 6 },
		{ 221,66,13,20, 0 , 7999,0 },
	};

	/// <summary>
	/// Picks a level's table by reducing level modulo 36, so the tables repeat every 36 levels:
	/// level 37 gives 37 % 36 = 1 and returns L01's table, and level 72 gives 0 and returns L00's.
	/// </summary>
	public short[,] Level(int level){
		// In C#, % keeps the sign of the dividend, so a negative level yields a remainder from -35
		// to -1, and no case matches it.
		switch (level %36) {
		case 0: return L00(); 
		case 1: return L01();
		case 2: return L02();
		case 3: return L03();
		case 4: return L04();
		case 5: return L05();
		case 6: return L06();
		case 7: return L07();
		case 8: return L08();
		case 9: return L09();

		case 10: return L10();
		case 11: return L11();
		case 12: return L12();
		case 13: return L13();
		case 14: return L14();
		case 15: return L15();
		case 16: return L16();
		case 17: return L17();
		case 18: return L18();
		case 19: return L19();
			
		case 20: return L20();
		case 21: return L21();
		case 22: return L22();
		case 23: return L23();
		case 24: return L24();
		case 25: return L25();
		case 26: return L26();
		case 27: return L27();
		case 28: return L28();
		case 29: return L29();
			
		case 30: return L30();
		case 31: return L31();
		case 32: return L32();
		case 33: return L33();
		case 34: return L34();
		case 35: return L35();

		// Reached only for negative levels, since every remainder from 0 to 35 has its own case.
		// These levels get L01's table, not L00's; for example, level -1 gives remainder -1 and
		// lands here.
		default: return L01();
		}
	}
	/// <summary>
	/// A single six-column row. Like every builder, this one creates a new array on each call, so a
	/// caller that edits the returned table does not change what later calls return.
	/// </summary>
	private short[,] L00(){
		short[,] arr = {
			{ 0,-220,0,180,4,2},
		};
		return arr;
	}	
	
	private short[,] L01(){
		short[,] arr = {
			{207,245,0,90,4,4},
			{10,36,3,90,0,7},
			{210,260,1,0,4,2},
			{210,270,1,150,4,5},
		};
		return arr;
	}
	private short[,] L02(){
		short[,] arr = { 
			{450,-40,0,70,4,3},
			{530,-50,1,0,4,2},
			{534,-30,1,150,4,5},
			{454,-30,1,200,4,2},
			{460,-70,1,150,4,5},
		};
		return arr;
	}
	
	private short[,] L03(){
		short[,] arr = { 
			{450,-40,0,70,4,6},
			{420,60,1,0,4,2},
			{430,70,1,150,4,5},
			{420,-30,1,0,4,2},
			{460,-70,1,150,4,5},
		};
		return arr;
	}
	
	/// <summary>
	/// The first builder whose rows have seven columns, while tables such as L00 to L03 have six.
	/// Reading index 6 on a six-column table throws IndexOutOfRangeException, so check GetLength(1)
	/// first.
	/// </summary>
	private short[,] L04(){
		short[,] arr = {
			{ 840 ,-52 , 5 ,180 ,4 ,6, 54}
		};
		return arr;
	}
	
	private short[,] L05(){
		short[,] arr = {
			{ -45,290,0,70 ,4,6},
			{ -50,280,1,0 ,4,2},
		};
		return arr;
	}
	
	private short[,] L06(){
		short[,] arr = {
			{-161,180,0,180,6,6},
			{-161,160,1,180,3,4},
			{-161,140,1,180,3,3},
			{-161,130,1,180,3,2},
		};
		return arr;
	}
	
	private short[,] L07(){
		short[,] arr = {					
			{ 61,120,0,260 ,0,0},
			{ 56,125,0,260 ,0,0},
			{ 55,115,0,260 ,0,0},
			{ 50,150,1,210 ,2,2},		
			{ 10,36,3,90, 0,7},
		};
		return arr;
	}
	
	private short[,] L08(){
		short[,] arr = { 
			{ 61,120,1,260 ,0,0},
			{ 10,36,4,90 , 0,7},
		};
		return arr;
	}
	private short[,] L09(){
		short[,] arr = { 
			{ 55,115,0,260 ,4,0},
			{ 53,116,1,210 ,4,2},
			{ 30,130,1,190 ,1,3},
			{ 35,130,1,150 ,4,2},
			{ 37,122,1,140 ,4,4},
			{ 40,110,1,50 ,4,5},
			{ 35,115,1,40 ,4,6},
			{ 43,116,1,210 ,4,3},
		};
		return arr;
	}
		
	/// <summary>
	/// A rectangular array needs one width for every row, so the second and third rows also carry a
	/// seventh value, 0.
	/// </summary>
	private short[,] L10(){
		short[,] arr = {
			{ 60,-53,5,260 ,4,4 , 25},
			{ 400,36,3,90 ,2,7,0},
			{ 400,36,3,90, 0,10,0},
		};
		return arr;
	}
	private short[,] L11(){
		short[,] arr = {
			{ 100,132,5,260 ,4,4,60},
			{ 132,82,5,260 ,4,4,50},
			{ 100,80,5,260 ,4,4,50},
			{ 140,60,5,260 ,4,4,50},
		};
		return arr;
	}
	
	private short[,] L12(){
		short[,] arr = {
			{ 10,36,4,90 , 5,7},
		};
		return arr;
	}
	private short[,] L13(){
		short[,] arr = {
			{ 164 ,-357 ,5 ,70 ,0,0, 0},
			{ 164,-350,5,65 ,0,0, 0},
			{ 164,-340,5,60 ,0,0, 0},
		};
		return arr;
	}
	
	private short[,] L14(){
		short[,] arr = {
			{ 333,17,5 ,100 ,0,1, 0},
			{ 322,20,5 ,105 ,0,1, 0},
			{ 311,25,5 ,110 ,0,1, 0},
		};
		return arr;
	}
	
	private short[,] L15(){
		short[,] arr = {
			{ 150,0,0,270,6,1},
			{ 30,30,1,190,1,3},
			{ 35,-30,1,150,4,2},
			{ 57,32,1,140,4,4},
			{ 60,35,1,50,4,5},
			{ 55,45,1,40,4,6},
			{ 43,-46,1,210,4,3},
		};
		return arr;
	}
	
	private short[,] L16(){
		short[,] arr = {
			
			{ 300,90,5,30 ,4,0, 75},
			{ 290,110,5,90 ,4,0, 75},
			{ 290,100,5,0 ,4,0, 75},
			{ 10,36,3,90 , 0,7, 0},
		};
		return arr;
	}
	
	/// <summary>
	/// Two rows here hold negative values in the fourth column (-170 and -100). Across all builders
	/// that column ranges from -170 to 270.
	/// </summary>
	private short[,] L17(){
		short[,] arr = {
			{ 240,-240,0,270,6,1},
			{ 50,-280,1,-170,4,3},
			{ 65,-270,1,250,4,2},
			{ 55,-265,1,70,4,4},
			{ 30,-250,1,50,4,5},
			{ 55,-225,1,40,4,6},
			{ 85,-260,1,-100,4,3},
		};
		return arr;
	}
	
	private short[,] L18(){
		short[,] arr = {
			{ -280,-340,5,0 , 4,1, 40},
			{ -280,-360,5,0 , 4,1, 40},
			{ -300,-340,5,0 , 4,1, 40},
			{ -300,-360,5,0 , 4,1, 40},
		};
		return arr;
	}
	
	private short[,] L19(){
		short[,] arr = {
			{ 180,-276,5 ,0 ,4,1, 160},
			{ 190,-276,5 ,0 ,4,1, 160},
			{ 200,-276,5 ,0 ,4,1, 160},
			{ 210,-276,5 ,0 ,4,1, 160},
		};
		return arr;
	}
	
	private short[,] L20(){
		short[,] arr = {
			{ 390,360,1,0 ,0,0},
			{ 380,400,1,0 ,4,1},
			{ 522,400,1,-90 ,4,2},
			{ 380,453,1,20 ,4,3},
			{ 360,400,1,10 ,4,4},
			{ 400,400,1,30 ,4,5},
			{ 10,36,4,90,1,10},
		};
		return arr;
	}
	
	private short[,] L21(){
		short[,] arr = {
			{ -160,340,5,270 , 4,1, 160},
			{ -160,325,5,270 , 4,1, 160},
			{ -165,335,5,270 , 4,1, 160},
			{ -165,330,5,270 , 4,1, 160},
		};
		return arr;
	}
	
	/// <summary>
	/// The third column here takes the values 6, 7 and 8; across all builders it stays between 0
	/// and 8.
	/// </summary>
	private short[,] L22(){
		short[,] arr = {
			{ 123,-248,7,240 , 4,5, 0},
			{ 113,-256,7,220 , 4,6, 0},
			{ 96,-261,7,210, 4,4, 16},
			{ 100,-270,7,200 , 4,5, 16},
			{ 145,-268, 8, 20, 4,0, 0},
			{ 140,-265, 6, 30, 1,10, 0},
		};
		return arr;
	}
	
	private short[,] L23(){
		short[,] arr = {
			{  -470  ,-151   ,0  ,180  ,0 ,0},
			{  -460 , -155  ,0  ,185  ,0 ,0},
			{  -465  ,-156   ,0  ,189  ,0 ,0},
			{  -455 ,-350  ,1  ,210 ,2,2},
		};
		return arr;
	}
	
	private short[,] L24(){
		short[,] arr = {
			{ 0,-470,0,90,6,5},
			{ 0,-465,0,90,6,6},
			{ 0,-460,0,90,6,4},
			{ 170,-445,1,-100,4,3},
			{ 210,-488,1,-70,4,2},
			{ 180,-451,1,70,4,4},
			{ 190,-450,1,110,4,5},
			{ 113,-445,1,110,4,6},
			{ 152,-440,1,-100,4,3},
		};
		return arr;
	}
	
	private short[,] L25(){
		short[,] arr = {
			{ 492,188,7,240 , 4,5, 0},
			{ 482,180,7,220 , 4,6, 0},
			{ 465,175,7,210 , 4,4, 0},
			{ 470,166,7,200 , 4,5, 0},
			{ 480,186,7,220 , 4,6, 0},
			{ 489,175,7,210 , 4,4, 0},
			{ 515,167, 8, 20, 4,0, 0},
			{ 510,171, 6, 30, 1,10, 0},
		};
		return arr;
	}
	
	private short[,] L26(){
		short[,] arr = {
			{ 55,185,5,240 , 4,5, 115},
			{ 63,192,5,220 , 4,6, 115},
			{ 98,186,5,210 , 4,4, 167},
			{ 103,180,5,200 , 4,5, 167},
			{ 122,186,5,220 , 4,6, 167},
			{ 52,210,5,210 , 4,4, 115},
			{ 510,171,3, 30, 1,10, 0},
		};
		return arr;
	}
	
	private short[,] L27(){
		short[,] arr = {
			{ 250,-100,4,90 , 6,8},
			{ 237,-162,1,-100 , 4,3},
			{ 263,-208,1,-70 , 4,2},
			{ 233,-171,1,70, 4,4},
			{ 243,-170,1,110 , 4,5},
			{ 166,-165,1,110 , 4,6},
			{ 138,-313,1,-100 , 4,3},
		};
		return arr;
	}
	
	private short[,] L28(){
		short[,] arr = {
			{ 88,-300,5,240 , 4,5, 55},
			{ 57,-300,5,220 , 4,6, 35},
			{ 72,-292,5,210, 4,4, 35},
			{ 98,-290,5,200 , 4,5, 55},
			{ 90,-291,5,220 , 4,6, 55},
			{ 66,-300,5,210 , 4,4, 35},
		};
		return arr;
	}
	
	private short[,] L29(){
		short[,] arr = {
			{ 278,53,0,180 , 6,5},
			{ 270,45,0,180 , 6,6},
			{ 263,40,0,180 , 6,4},
			{ 281,25,0,180 , 6,5},
			{ 275,14,0,180 , 6,6},
			{ 267,16,0,180 , 6,4},
		};
		return arr;
	}

	private short[,] L30(){
		short[,] arr = {
			{ 170,336,7,240 , 4,5, 0},
			{ 160,322,7,220 , 4,6, 0},
			{ 190,337,7,210 , 4,4, 0},
			{ 147,302,7,200 , 4,5, 0},
			{ 170,350,7,220 , 4,6, 0},
			{ 161,314,7,210 , 4,4, 0},
			{ 171,317,7,210 , 4,4, 0},
			{ 199,306, 8, 20, 4,0, 0},
			{ 193,311, 6, 30, 1,10, 0},
		};
		return arr;
	}
	
	/// <summary>
	/// Thirteen rows, the largest table. The twelve rows with 5 in the third column all end in 2,
	/// and the last row ends in 0.
	/// </summary>
	private short[,] L31(){
		short[,] arr = {
			{ 55,185,5,240 , 4,5, 2},
			{ 63,192,5,220 , 4,6, 2},
			{ 98,186,5,210 , 4,4, 2},
			{ 103,180,5,200 , 4,5, 2},
			{ 122,186,5,220 , 4,6, 2},
			{ 122,210,5,210 , 4,4, 2},
			{ 103,185,5,240 , 4,5, 2},
			{ 98,192,5,220 , 4,6, 2},
			{ 63,186,5,210 , 4,4, 2},
			{ 78,188,5,200 , 4,5, 2},
			{ 55,186,5,220 , 4,6, 2},
			{ 52,200,5,210 , 4,4, 2},
			{ 52,210,3, 30, 1,10, 0},
		};
		return arr;
	}
	
	/// <summary>
	/// The leading row matches L27's first four values {250,-100,4,90}, but its fifth column holds
	/// 0 where L27's holds 6.
	/// </summary>
	private short[,] L32(){
		short[,] arr = {
			{ 250,-100,4,90 , 0 ,8},
			{ 202,334,1,20 , 4,3},
			{ 242,303,1,5 , 4,2},
			{ 197,144,1,20, 4,4},
			{ 207,345,1,30 , 4,5},
			{ 177,332,1,33, 4,6},
			{ 212,236,1,5, 4,3},			
		};
		return arr;
	}
	
	private short[,] L33(){
		short[,] arr = {
			
			{ -133,-80,5,240 , 4,5, 50},
			{ -80,-74,5,220 , 4,6, 50},
			{ -52,-182,5,210 , 4,4, 115},
			{ -91,-182,5,200 , 4,5, 170},
			{ -98,-126,5,220 , 4,6, 62},
			{ -122,-135,5,210 , 4,4, 62},
			
		};
		return arr;
	}
	
	
	/// <summary>
	/// Returns the same six rows as L29, so levels 29 and 34 (and 65 and 70) get equal but separate
	/// arrays.
	/// </summary>
	private short[,] L34(){
		short[,] arr = {
			{ 278,53,0,180 , 6,5},
			{ 270,45,0,180 , 6,6},
			{ 263,40,0,180 , 6,4},
			{ 281,25,0,180 , 6,5},
			{ 275,14,0,180 , 6,6},
			{ 267,16,0,180 , 6,4},
		};
		return arr;
	}
	
	/// <summary>
	/// Laid out like L30: seven rows with 7 in the third column, then one row with 8 and one with
	/// 6. Only the first two columns differ from L30.
	/// </summary>
	private short[,] L35(){
		short[,] arr = {
			{ 240,295,7,240 , 4,5, 0},
			{ 230,281,7,220 , 4,6, 0},
			{ 260,295,7,210 , 4,4, 0},
			{ 217,261,7,200 , 4,5, 0},
			{ 240,309,7,220 , 4,6, 0},
			{ 231,273,7,210 , 4,4, 0},
			{ 241,247,7,210 , 4,4, 0},
			{ 270,265, 8, 20, 4,0, 0},
			{ 263,270, 6, 30, 1,10, 0},
		};
		return arr;
	}
}
