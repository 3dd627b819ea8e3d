/*
 * Supplies fixed level data from a Unity component: a target string list, two short tables in
 * public fields, and per-level short tables built on request. WantedLevel reduces a level number
 * modulo 36 and hands it to one of eleven private builders. Each builder returns a newly allocated
 * two-dimensional short array, so calls share no state and need no order.
 */
using UnityEngine;

public class WantedlConstant : MonoBehaviour
{
	//管理目标
	public string[] TargetStr = {"Kill Snipers"};

	//车辆途经点 - [车辆数][坐标个数]
	public short[,] carArr = 
	{
		{  10 ,   36 , 205 , 9   , 208 , 441 , 18  , 398 },
		{ 240 ,   40 , 480 , 50  , 485 , 436 , 258 , 412 },
		{ 20  ,  100 , -20 , 100 , 20  , -400, -20 , -400},
		{ 240 ,   40 , 480 , 50  , 485 , 436 , 258 , 412 },
		{ 240 ,   40 , 480 , 50  , 485 , 436 , 258 , 412 },
		{ -435,  450 , -40 , 455 , -20 , 240 , -427, 245 },
		{ 477 ,  -76 , 424 , -400, 147 , -448, 288 , -12 }
		};

	//玩家固定途径点 - [个数][坐标个数]
	public short[,] playerPos = 
	{
		{ -57,100,-310,22,121,500,0 },
		{ 260,100,300,0,180,4000,0 },
		{ 550,100,30,10,250,4000,0 },
		{ 450,100,30,10,150,4000,0 },
		{ 1200,100,-250,10,30,4000,0 },
		{ -90,100,165,0,0,4000,0 },
		{ -120,50,-225,10,30,4000,0 },
		{ -100,50,-120,10,25,4000,0 },
		{ 50,50,525,25,200,4000,0 },
		{ 294,60,-242,20,270,4000,0 },
		{ -110,30,0,0,53,4000,0 }
		};

	//波次详情 - [波次][坐标个数][坐标]
	public short[,] WantedLevel(int level)
	{
		// Only remainders 0 to 10 have a case. For example, level 37 gives 1 and L01, while level
		// 47 gives 11 and falls to the default below. A negative level gives a negative remainder
		// in C#, such as -1, which also reaches the default.
		switch (level % 36) {
		case 0:		return L00();
		case 1:		return L01();
		case 2:		return L02();
		case 3:		return L03();
		case 4:		return L04();
		case 5:		return L05();
		case 6:		return L06();
		case 7:		return L07();
		case 8:		return L08();
		case 9:		return L09();
		case 10:	return L10();
		}
		// Every remainder without a case, from 11 to 35 or negative, gets the same table as case
		// 1, so callers never receive null.
		return	L01();
	}

	private	short[,]	L00()
	{
		// The array initializer runs on every call, so each caller gets a new 9-by-7 array, and
		// edits to it leave later results unchanged.
		short[,] arr = {
							{ 43 ,-370 , 5 , -90 , 4 , 2 , 50},
							{ 100 , 36 , 3 , 90  , 0 , 10, 0},
							{ 100 , 36 , 3 , 90  , 2 , 10, 0},
							{ 10  , 36 , 3 , 90  , 3 , 7 , 0},
							{ 100 , 36 , 3 , 90  , 5 , 10, 0},
							{ 10  , 36 , 3 , 90  , 6 , 7 , 0},
							{ 26  ,-358, 1 , -24 , 4 , 4 , 0},
							{ 48  ,-348, 1 , 304 , 4 , 5 , 0},
							{ 28  ,-373, 1 , 213 , 4 , 6 , 0}
						};
		return	arr;
	}

	private	short[,]	L01()
	{
		// Builds 7 rows of 7 columns, the same table the default branch of WantedLevel returns.
		short[,] arr = {
							{ 190 , 158 , 5 , 90 , 4 , 0 , 26},
							{ 190 , 138 , 5 , 90 , 4 , 0 , 26},
							{ 180 , 161 , 5 , 90 , 4 , 0 , 37},
							{ 180 , 168 , 5 , 90 , 4 , 0 , 37},
							{ 10  ,  36 , 3 , 90 , 0 , 8 ,  0},
							{ 210 , 170 , 1 , 0  , 4 , 4 ,  0},
							{ 210 , 180 , 1 , 150, 4 , 3 ,  0}
						};
		return	arr;
	}

	private	short[,]	L02()
	{
		// Builds 9 rows of 7 columns.
		short[,] arr = {
							{ 433 ,-56  ,5,70,4,4,26},
							{ 391 ,-53  ,5,70,4,6,26},
							{ 415 ,-88  ,5,70,4,4,26},
							{ 428 ,-127 ,5,70,4,6,26},
							{ 391 ,-109 ,5,70,4,4,26},
							{ 530 ,-50  ,1, 0,4, 2,  0},
							{ 534 ,-30  ,1,150,4, 5,  0},
							{ 454 ,-30  ,1,200,4, 2,  0},
							{ 460 ,-70  ,1,150,4, 5,  0}
						};
		return	arr;
	}

	private	short[,]	L03()
	{
		// Builds 8 rows of 7 columns.
		short[,] arr = {
							{ 600 , -57 , 5 , 70  , 4 , 4 , 60},
							{ 590 , -90 , 5 , 70  , 4 , 5 , 60},
							{ 614 , -70 , 5 , 70  , 4 , 6 , 60},
							{ 600 , -208, 5 , 70  , 4 , 3 , 40},
							{ 575 , -223, 5 , 70  , 4 , 2 , 50},
							{ 534 , -81 , 1 , 0   , 4 , 2 , 0},
							{ 544 , -70 , 1 , 150 , 4 , 5 , 0},
							{ 534 , -170, 1 , 0   , 4 , 2 , 0}
						};
		return	arr;
	}

	private	short[,]	L04()
	{
		// Builds 5 rows of 7 columns.
		short[,] arr = {
							{ 1302 ,-52  , 5 , 180 , 4 , 6 , 14},
							{ 1326 ,-52  , 5 , 180 , 4 , 5 , 26},
							{ 1346 ,-67  , 5 , 180 , 4 , 4 , 38},
							{ 1312 ,-102 , 5 , 180 , 4 , 3 , 14},
							{ 1323 ,-140 , 5 , 180 , 4 , 0 , 26}
						};
		return	arr;
	}

	private	short[,]	L05()
	{
		// Builds 5 rows of 7 columns, and every row has the same value in its last column.
		short[,] arr = {
							{ -170 , 400,5,70,4,6,61},
							{ -200 , 380,5,70,4,5,61},
							{ -230 , 390,5,70,4,4,61},
							{ -260 , 395,5,70,4,3,61},
							{ -290 , 385,5,70,4,1,61}
						};
		return	arr;
	}

	private	short[,]	L06()
	{
		// Builds 6 rows of 7 columns, and every row ends in 0.
		short[,] arr ={
							{ 0   , 158, 5 , 180, 6 , 1 , 0},
							{ -7  , 154, 5 , 180, 6 , 2 , 0},
							{ 7   , 140, 5 , 180, 6 , 3 , 0},
							{ 0   , 145, 5 , 180, 6 , 4 , 0},
							{ -10 , 130, 5 , 180, 6 , 5 , 0},
							{ 10  , 132, 5 , 180, 6 , 6 , 0}
						};
		return	arr;
	}

	private	short[,]	L07()
	{
		// Rows here have only 6 columns, unlike the 7 in L00 to L06. Code that reads a seventh
		// column must check GetLength(1) first, or indexing the array throws
		// IndexOutOfRangeException.
		short[,] arr = {
							{ 0   , 370, 0 , 180 , 6 , 0 },
							{ 5   , 360, 0 , 180 , 6 , 0 },
							{ -5  , 350, 0 , 180 , 6 , 0 },
							{ -8  , 340, 0 , 180 , 6 , 0 },
							{ -10 , 310, 0 , 180 , 6 , 0 }
						};
		return	arr;
	}

	private	short[,]	L08()
	{
		// Builds 5 rows of 6 columns, with the same short row width as L07.
		short[,] arr = {
							{ -250 , 475 , 0 , 90 , 6 , 0},
							{ -260 , 470 , 0 , 90 , 6 , 0},
							{ -270 , 465 , 0 , 90 , 6 , 0},
							{ -280 , 480 , 0 , 90 , 6 , 0},
							{ -290 , 472 , 0 , 90 , 6 , 0}
						};
		return	arr;
	}

	private	short[,]	L09()
	{
		// Builds 6 rows of 6 columns.
		short[,] arr = {
							{ 150 , -400 , 0 , 20 , 6 , 0},
							{ 148 , -390 , 0 , 20 , 6 , 0},
							{ 147 , -380 , 0 , 20 , 6 , 0},
							{ 146 , -370 , 0 , 20 , 6 , 0},
							{ 142 , -360 , 0 , 20 , 6 , 0},
							{ 144 , -350 , 0 , 20 , 6 , 0}
						};
		return	arr;
	}

	private	short[,]	L10()
	{
		// Builds 8 rows of 6 columns, the largest of the six-column tables.
		short[,] arr = {
							{ 10 , -110 , 0 , 0 , 6 , 0},
							{ -10 , -115 , 0 , 0 , 6 , 0},
							{ 5 , -120 , 0 , 0 , 6 , 0},
							{ -5 , -125 , 0 , 0 , 6 , 0},
							{ 10 , -135 , 0 , 0 , 6 , 0},
							{ -10 , -130 , 0 , 0 , 6 , 0},
							{ 5 , -140 , 0 , 0 , 6 , 0},
							{ -5 , -145 , 0 , 0 , 6 , 0}
						};
		return	arr;
	}

}
