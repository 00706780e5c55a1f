using System;
using System.Linq;

public static class EnumDefine
{
    /// <summary>
    /// Values are assigned out of declaration order. Implicit members take the previous value plus
    /// one, e.g. Fatal_Circle is 2 and Hail_Shower is 22.
    /// </summary>
    public enum SkillID
    {
        /// <summary>
        /// Min and ActiveMin both equal 0, and ToString on an aliased value may return either name.
        /// </summary>
        Min = 0,

        None = -1,

        Shock_Wave = 1,             //shockwave      -전사1턴스킬(한발)
        Fatal_Circle,               //fatalcircle    -전사2턴스킬(뿌메)
        ActiveMax = 24,
        ActiveMin = 0,


        ATT_UP = 100,               //공격력 Buff

        BLIZZARD = 15,              

        Rush_Cool_Down = 115,
        
        Whirl_Wind = 4,
	    Shadow_Dance = 3,
	    Freeze_Slash=19,

        Cry_Of_Warrior = 5,         //cryofwarrior
        Electric_Wind = 20,         //electricwind
        Multi_Shot = 6,             //multishot
        Exit_Shot = 8,              //exitshot
        Arrow_Shower = 7,           //arrowshover    -궁1턴스킬(뿌메)
	
	    Flame_Shot=21,              //flameshot
	    Hail_Shower,                //hailshower     -궁2턴스킬(한방)
        Phoenix_Bomb = 9,           //phoenixbomb    -마법사1턴스킬(한방)
        Medusa_Bomb = 23,           //medusabomb     -메두사폭탄
        Leopard_Tech = 10,          //leopardtech    -마법가2턴스킬(뿌메)

        Rotation_Attack = 110003,   //rotationpattack -팽이턴 스턴
        Jump_Breaker = 120004,      //jumpbreaker    -도약 강타
        Blink_Stab = 130005,        //blinkstab      -점멸 찌르기

        Meteorites_Rain = 14,       //메테오 스킬
        Spirit_Bomb = 11,           //스피릿폭탄
        Ice_Wall = 12,              //트렌타
        Thunder_Bolt =13,               //썬더볼트
    }

    /// <summary>
    /// In most of these enums Min equals the first member, None is -1, and an implicit Max equals
    /// the member count. Here Max is 3.
    /// </summary>
    public enum GameRoomType
    {
        Min = 0,
        LOCAL = 0,          //싱글-인터넷연결x
        Single,             //싱글-인터넷연결o, 로컬모드로 플레이가능
        Party,              //배틀모드로만 할수 있다.

        Max,
        None = -1,
    }

    public enum GrowthT
    {
        Min = 0,
        LV = 0,

        Max,
        None = -1,
    }

    public enum StageDifT
    {
        Min=0,
        Easy = 0,
        Normal,
        Hard,

        Max,
        None = -1,
    }

    /// <summary>
    /// HP..MPC are 0..2 and the derived stats MHP..MS are 3..7, so MAX is 8.
    /// </summary>
    public enum BaseStatT
    {
		MIN=0,
		HP=0,		
		MP,
		MPC,


        //derive stat
		MHP,		//MAX + GrowthWeight	MAX_HP		
		MMP,		//기본 Max + GrowUp		MAX_SP		
		ATT,
		DEF,
		MS,       //move speed 	

        MAX,
        NONE=-1,	
    }
    
    //피격에서 파생.
    public enum AttackedEffT
    {
        Min = 0,
        NOR=0,		//보통 : effect x
        STF,		//강직 : effect 
        SLD,		//방패커버 !
        DWN,		//넉백			Copy Cover를 활용.
        STN,		//스턴 effect
        CR_STF,		//CR_강직 effect
        Max,
        None = -1,
    }    


    public enum AttackerT
    {
        Min=0,
		MonSkill=0,
		HeroAttack=1,
		HeroSkill,
		TotemAttack,
    }


    //원본 AttackType 이고 귀찮아서 AttackerT 라고 하고 사용하니 헷갈림이 오지..일단은 그대로 쓰자
    public enum DmgAttT
    {
        Min = 0,
        Nm = 0,		//보통 : effect x
        PS,
        IC,
        FR,
        TD,
        Max,
        None = -1,
    }


    public enum DeBuffT
    {
        Min = 0,

        PS = 0,
        IC,
        FR,
        CS,

        Max,
        None = -1,
    }

    /// <summary>
    /// Slots WP..RG2 are 0..8 and Max is 9. MAX_GROWTH and MAX_COSTUME both alias 6, the value of
    /// NK.
    /// </summary>
    public enum ChEquipT
    {
        Min = 0,

		WP= 0,
        HM,
        FC,
        UP,
		LW,
		BK,
		NK,         	        
		RG1,
        RG2,	        
		
        MAX_GROWTH = 6,
        MAX_COSTUME = 6,
		        
        Max = 9,
        None = -1,
    }
    
    //장비 부위 표시
    public enum PartsT
    {
        WP=0,	//Weapon
        HM,		//Head
        FC,		//Face
        UP,		//Upper body
        LW,		//Lower Body
        BK,		//Back
        NK,		//Neck
        RG,		//Ring
        VisualMax = 6,
        Max = 8,
        Min=0,
        None =-1,
    }


    /// <summary>
    /// MIN and MAX are declared after the jobs but alias 0 and 4.
    /// </summary>
    public enum JobType
    {   
        WARRIOR=0,                  //전사
        ARCHER=1,                   //궁수
        WIZARD=2,                   //마법사
        ASSASSIN = 3,               //어쌔신

        MIN=0,
        MAX=4,
	    NONE=-1,        
    }


    public enum MonGrade
    {
        None=-1,
        NORMAL=0, 	//일반몹
        ELITE,      //정예몹
        BOSS,		//보스몹
        OBJECT,

        Min = 0,
    }

    public enum ObjType
    {    
        HERO=0,
        Mon,						

        Min = 0,
        Max = 2,
	    None=-1,
    }


    public enum MobStatusT
    {
        Min = 0,
        NMB = 0, 	//non movable : dungeon/이벤트/소환/등등

       //movable
        FMB,
        
        Max,
        None=-1,
    }

    
    //이동방향에 관하여
    public enum MonRotType
    {   
        None=0,
	    Forward,
	    PingPong,

        Max,
    }

    /// <summary>
    /// Mission_Max aliases RAID at 2. The PVP members continue at 3 and 4, and Max is 5.
    /// </summary>
    public enum StageClearT
    {
        Min=0,
        Normal = 0,
        TIMEATTACK,
        RAID,
        Mission_Max = 2,
        PVP_PRIVATE,    //프라이빗 파티
        PVP_TEAM,       //대전 파티

        Max = 5,
        None = -1,
    }


    public enum StageRankT
    {
        Min = 0,
        NoClear = 0,
        D,
        C,
        B,
        A,
        S,
        SS,

        Max,
        None = -1,
    }


    public enum ItemType
    {
		Min = 0,

        Parts = 0,
		UpgradeStone,
		HPPortion,
		MPPortion,
        LvGrowthStone,
        EventItem,
        Costume,
		
		Max,
        None=-1,	
    }

    public enum ItemSubT
    {
        Min=0,
		DragonScales=0,
        DragonClaw,
        DragonHeart,
        HalloweenCandy,
        Coupon_Event_100thDay,
        Max,
        None=-1
    }


    /// <summary>
    /// Every member from DOGR onward is explicit. Values run 0..42 without gaps, so Max is 43.
    /// </summary>
    public enum OptT
    {
		Min = 0,
        PDR=0,  	// Physical Defense Rate ?
        IDR,
        FDR,
        TDR,
        ATTR,    
        ASR,
		HITR,
		CR,
		CDR,
		DOGR = 10,
		CRR = 11,        //Counter Rise
		CDRR = 12,       //Counter Drop
		DRR = 13,        //난이도별 Drop Rate...
        PDRR = 15,
        TDRR = 18,
        IDRR = 16,
        FDRR = 17,
		MSR = 14,
        DEFR = 9,
        DEFR_PVP = 27,
		GRC = 25,
		BLS = 24,
		LUK = 23,
        HPU = 21,
        HPU_PVP = 28,
        MPU = 22,
		HPA = 19,    // HP Absorb
		MPA = 20,    // MP Absorb
        ATTR_PVP = 26,   //StatGrowthAttr PVP
		

        PD_UPR = 29, 	// Physical dmg ...
        TD_UPR = 32,     //thunder
        ID_UPR = 30,     //ice
        FD_UPR = 31,     //fire

        ID_DOWNR = 34,   //ice
        FD_DOWNR = 35,   //fire
        PD_DOWNR = 33, 	// Physical dmg ...
        TD_DOWNR = 36,     //thunder
        
        WR_NA_STUNR = 37,    //SkCond_4
        AC_NA_PIERCER = 38,  //SkCond_5
        WZ_NA_4CHAINR = 39,  //SkCond_6
        TT_DRR = 40,
		
        //SkCond_7(HP_PTUP) / SkCond_8(MP_PTUP)
        HP_PTUP = 41,    // Heal Potion up rate
        MP_PTUP = 42,    // Magic Potion up rate

        Max = 43,
        None=-1,

    }
    

    public enum BuffType
    {
        MIN=0,
		
        ATT_UP=0,   //공격력
		DEF_UP,     //방어력
		AS_UP,      //공속
		HEAL,
        VAMPIRE,    //흡혈기                 
        HPPORTION,
        MPPORTION,
        
        MAX=7,
        None=-1,
    }
    


    public enum SkillType
    {
        Min=0,
	    Passive=0,	//패시브
        Active=1,	//액티브
        
        Max,
        None=-1,
    }


    public enum CheckNetT
    {
	    Tcp=0,
        Chat,
        TcpFlush,
        ChatFlush
    }

    public enum QualityT
    {
        Min = 0,

        Normal = 0,
        High,
        Rare,
        Hero,       //korea only...
        Legend,     //event etc..

        Max,
        None =-1,
    }    

    /// <summary>
    /// GuildExp_x2 jumps to 5, so the implicit Max becomes 6.
    /// </summary>
    public enum TimeEventT
    {
        Min = 0,

        Exp_x2 = 0,
        ItemDrop_x2,
        Gold_x2,
        GuildExp_x2 = 5,

        Max,
        None=-1,
    }

    /// <summary>
    /// Members start at 2 and Halloween_Event lands on 6, the same value as Max.
    /// </summary>
    public enum SeasonEventT
    {
        Min = 0,

        Event_100Thday = 2,
        Event_AddRuby,
        Event_ChallengeMode_01,
        Event_Xmas,

        Halloween_Event,
        Max = 6,
        None = -1,
    }


    /// <summary>
    /// The first member starts at 1, not at Min, and Max is 4.
    /// </summary>
    public enum BattleFailWaitT
    {
        Min=0,
        
        Wait_GiveUp=1,
        Wait_Retry,
        Wait_All_Destroy,
        
        Max,
        None = -1,
    }


    /// <summary>
    /// Infinity_Tower is 1, RAID is 2, TUTORIAL is 3 and PVP_TEAM is 5, so the implicit MAX is 6.
    /// </summary>
    public enum GameModeType
    {
        MIN = 0,
        TUTORIAL = 3,
        Infinity_Tower = 1,
        RAID,	
        PVP_PRIVATE = 4,
        PVP_TEAM,	
        
        MAX,
        NONE = -1,
    }


    public enum ChallengeModeSubT
    {
        Min=0,
        NoSkill=0,
        NoEquip,
        Grade,

        Max,
        None = -1,
    }
    
    
    public enum ChallengeModeT
    {
        Min=0,
        
        Normal_Clear = 0,   //도전모드...퀘스트형..
        TimeAttack_Clear,   //배틀모드..초단위 값..reduce time to miss 
        IfTower_Clear,
        Raid_Clear,
        PvpPrivate_Attend,   //대전참여
        PvpPrivate_Win,   // 대전승리
        
        Max,
        None = -1,
    }
    
    
    public enum LoadStepT
    {
        NotLoad = 0,
        Loading,
        Loaded,
    }

    /// <summary>
    /// Max is fixed at 5 even though only values 0 and 1 are named.
    /// </summary>
    public enum EffT
    {
        HeroEffect = 0,
        PublicEffect = 1,

        None = -1,
        Max = 5,
    }

    public enum MarketT
    {
        Min = 0,

        Google = 0,
        Itunes = 1,
        WanDouJia = 4,
        NineOne = 5,

        Max = 7,
    }

    public enum PlatformT
    {
        Min = 0,

        Android = 0,
        Ios,

        Max,
        None = -1,
    }

    public enum ScreenAdjustT
    {
        Min = 0,

        Clip = 0,
        Scale,

        Max,
        None = -1,
    }


    /// <summary>
    /// Both job arrays are parallel and indexed by the JobType value for WARRIOR, ARCHER and
    /// WIZARD.
    /// </summary>
    public static string[] m_JobTNames = new string[] { "Warrior", "Archer", "Wizard" };
    public static int[] m_JobTTexIDs = new int[] { 3, 4, 163 };


    /// <summary>
    /// There are seven entries, one per raw MarketT value 0..6, so indexing follows the enum value
    /// and not the declaration order.
    /// </summary>
    public static string[] m_MarketTSprNames = new string[] {"gp", "it", "ts", "kt", "lg", "at", "nv" };
    /// <summary>
    /// There is one entry per StageDifT value: Easy, Normal and Hard.
    /// </summary>
    public static int[] m_StageDifID = new int[] { 113, 114, 115 };
}
