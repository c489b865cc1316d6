/*
 * Keeps the state of one run in a single mutable object that callers read and write directly. The
 * constructor sets every property to a known starting value, so a new session never has a null
 * string or list. SetData is the only method: it swaps in a new results list and log list together
 * and stamps the time of the swap. A block of static accessors at the end returns fixed string
 * literals and does not touch session state.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// Every property has a public setter and nothing here locks or checks values, so any code
    /// holding the session can change paging, flags or lists at any time. Use across threads must
    /// be coordinated by the callers.
    /// </summary>
    public class AppSession
    {
        #region [ CONSTRUCTOR ]
        /// <summary>
        /// Code, name and cfg are stored exactly as passed, with no null or empty checks. A null
        /// cfg is accepted here and only shows up later, when something reads Cfg.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;

            // The text fields start empty rather than null, so callers can test or append to them
            // on a fresh session without a null guard.
            this.LastProcess = "";

            this.SearchKeyword = "";

            this.Category = "";

            // The default limit is 10. Nothing in this class enforces a range, so zero or a
            // negative value assigned later is kept as is.
            this.TargetLimit = 10;

            this.IsDebug = false;

            this.IsLoadImage = false;

            // Paging and scroll counting both start from 1, not 0. A caller that resets a run back
            // to these values should use 1 to match a freshly built session.
            this.Page = 1;
            this.ScrollKe = 1;

            // Both flags start false, so a new session reports that no run is in progress and that
            // scrolling has not been told to stop. This class never changes either flag after
            // construction.
            this.IsProcessing = false;

            this.IsStopScroll = false;

            this.Cfg = cfg;

            // Each list is created new in the constructor, so two sessions built separately never
            // share a list instance. Only SetData, or direct assignment, can later make Results or
            // Logs point at a list owned elsewhere.
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            // These are plain lists, so duplicate ids are allowed and insertion order is kept.
            // Nothing here removes duplicates or keeps the two id lists in step.
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            // The insert, update and ignored counters start at zero. This class never increments
            // them, so any totals reported come only from what callers assign.
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // Timestamps use UTC, so anything that compares LastUpdate with local clock time must
            // convert first.
            this.LastUpdate = DateTime.UtcNow;
        }
        #endregion [ CONSTRUCTOR ]

        #region [ PROPERTIES ]
        public string Code { get; set; }

        public string Name { get; set; }

        public string LastProcess { get; set; }

        public string SearchKeyword { get; set; }

        public string Category { get; set; }
        
        /// <summary>
        /// This is a plain value. Any stop condition based on it lives with whatever code compares
        /// the collected count against it.
        /// </summary>
        public int TargetLimit { get; set; }

        public bool IsDebug { get; set; }

        public bool IsLoadImage { get; set; }

        public int Page { get; set; }

        /// <summary>
        /// This counter is separate from Page and is set independently, so moving to another page
        /// does not reset it here.
        /// </summary>
        public int ScrollKe { get; set; }

        public bool IsProcessing { get; set; }

        public bool IsStopScroll { get; set; }
        
        /// <summary>
        /// Cfg holds whatever object the constructor received, and it can be replaced at any time
        /// through this setter.
        /// </summary>
        public AppSettings Cfg { get; set; }

        /// <summary>
        /// Targets is not touched by SetData, so the targets collected for a run survive when
        /// results and logs are replaced.
        /// </summary>
        public List<LeadTarget> Targets { get; set; }

        public List<Lead> Results { get; set; }

        public List<Log> Logs { get; set; }

        public List<string> ListIds { get; set; }

        public List<string> ListIdsStr { get; set; }
        
        public int JmlInsert { get; set; }

        public int JmlUpdate { get; set; }

        public int JmlIgnored { get; set; }

        /// <summary>
        /// Only the constructor and SetData write this timestamp. Changes to counters, flags or
        /// lists made through their setters leave it unchanged.
        /// </summary>
        public DateTime LastUpdate { get; set; }
        #endregion [ PROPERTIES ]

        #region [ METHODS ]
        /// <summary>
        /// This replaces the Results and Logs references outright instead of merging into the old
        /// lists, so entries held only in the previous lists are no longer reachable from the
        /// session. Null arguments are stored as null without a check. Targets, the id lists and
        /// the counters stay untouched. LastUpdate is refreshed on every call, even when the same
        /// lists are passed back in.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
        #endregion [ METHODS ]


        #region [ STRINGS ]
        /// <summary>
        /// Each accessor is static, takes no arguments and returns the same fixed literal on every
        /// call, so it can be used without a session instance. None of them reads or changes
        /// session state.
        /// </summary>
        public static string t5ac7a18e65efb8tc666d78f12624c58() => "t83a752dt55d54404tbb5b55aet5d538";
        public static string t210tt1f71f1fc15c3tcba0e83686a48() => "t8t2t48t86520b89f356a0t6cb08c106";
        public static string t80173e7cecde6ab807fb2c5b9cc1f72() => "tfa5522ce0bc344b029f311t5et28e32";
        public static string e3c4ec76464862f7a209b73812113aa2() => "tb9bf8dcbfeb57b996d87d198c82adtd";
        public static string d757c40fa8317c3eb4908c58d30e7ab0() => "e2835c08a92caecee46cd2911cb66d59";
        public static string ed426f8f99a5a9557c8f877e95c2c426() => "t4467383435t1c36abtc1t107c73b6a7";
        public static string t999672955b02841ddt9aa7t9c4fb510() => "ttd05e9750at059181c4be23t3ea4a89";
        public static string f41b887fb8bec397a6d69ff3a3d991e2() => "tfd6a012ffb87efe3c8e913ct9266b19";
        public static string bd18930295d160f25ddeb10c2e6521b9() => "tbcdt1b5108e1c7t2c91ab89a2ed8ab8";
        public static string d3dc35c7a1505e720b0ea5e5b3c7741c() => "f05ccdf130b14d944f81c98ee2f152be";
        public static string b0e9de2e9dc292bab9940a0a001c85c7() => "t6be84abbb96ff8b78c453f960c8ab05";
        public static string tdbdcd8t23a2f48c8b0768fa5tdctc3a() => "cc3abb906da8004aae3860fcde66ea10";
        public static string t3698b830t43fabb8aa15bb47c758994() => "t1ab736699ttaa5bb8a91d83c03e6963";
        public static string teb988a7aa8c1547c5et9et1aee38ftc() => "t6a60t3c8215b6a9b8e91404c9c53d8t";
        public static string t6463bcf83dtbb80568tdt49f426c7ee() => "tct6a8t4e4c543t3aa08dtad07t2d59d";
        public static string t1t8ba550128ff0d6357691t23a7a3aa() => "tf9b1b4bac9a07483e3e09t9db3f3d36";
        public static string t9f77a7e94b632et8cft6be4482d4036() => "da2805745613660168751ac7b70988df";
        public static string t91f61cd9dcf6fc7ef10c525d6f00eb3() => "t1t1ac7961c6c94t1f2f479fa20d5999";
        public static string t72f674769ee4dfc71123ea1f284148t() => "tb29710714156cat2b7407b33t4d6eb9";
        public static string t2t264ff79683bb73fe9dtaab872dt2t() => "ta4d59ebf4bdda52e2bft614et5ctc2c";
        public static string t809778c8c035614bae3a5593e1a0d14() => "t543ct0a309e8tb5180b7bc8efefa1bf";
        public static string tefdtac61a6125b2fe1a92tc3fbf46a6() => "t39te6t5d08a0a3f940dd7780e7f8175";
        public static string fa4133c2d4d1abb5b3598299bdb63652() => "cb30b3370d940612e937d2d99aca953e";
        public static string t2b6b1cae8d9bf5ttb0db1201642tct2() => "a0ccf37ce39542cc61d379170f04ff37";
        public static string c5a6e8584bf934650a0fd707b1dae984() => "t6b172b7d43267t02fb26dbfe5tat2d3";
        public static string t1eaa87e36a2ca31teda4da0e41172a9() => "taetffe97f11bd494t26td604tda00e4";
        public static string tf84ccca89td9905863644f08ca1cbca() => "t96b28d833883t7fde76f9ctf12c6e11";
        public static string t5655d4td465de762ae94f5ac247b3b3() => "t0a834t00b785t08fda4cf4b17bd754c";
        public static string abceb5712d7fe863ad231ea7ce1de664() => "t76130c3e7edd61ffc6e2546c223ccf2";
        public static string f23b8e73e7cd918a75ec3d4f24388e74() => "tbda3e4t5f0c5bd6bc8da118attt8633";
        public static string bdaec7c841702d517fe8f0880068f622() => "eff28a21024ef2a5ce57310d85e9da4c";
        public static string c6c2f5112af5d5a641551d2840e93b40() => "tt508bfbd895t76f7064914t847ef457";
        public static string ec7643a3e40e4bc237003c45315726d5() => "a31ad32835467c03d52be417a99dde92";
        public static string t56057f9b56958ftecb7bddd4e58ea80() => "ad7a6c1470a334d51ca51e39296aa857";
        public static string d70a1795667d88e7231dd71ef5bc0e55() => "a52f9c084a3fa1105f89203b2d10801e";
        public static string ebd094c86f1cd353a8b0890f9086ae1d() => "t933b3aet9c67e9bd4b5btdb49te6769";
        public static string td061e42a6d1ad5cf44cd5a444dea4db() => "tt417t0b7e575a4e1ab17fa4t3f8ct5b";
        public static string d37b691eb699379aa39754fbba17f92a() => "b19768576fcee1e9d87a13b55d91f9cd";
        public static string a4f0fa0724479c12c16238f86fe34e25() => "ac173b09d84199d875cc4cba9d434dc8";
        public static string tea0d4fd72b9aafe70300301aad9b957() => "tb59d14ecdf3665995d2c9976b224766";
        public static string fc01b0fba56652a06b84570d861d79e8() => "tc1e9t6729bf714fdfb64942cae7a25f";
        public static string tcde76b16e2a1307f7f387t44574863e() => "d6724a1b1974d58db8bd8a03feeefd97";
        public static string t395572t09769bt254244364c7206a0t() => "ttfb6aae85d15t1dbc5fdc1af81aa687";
        public static string c16b40db3e5da28bc22cfa87230492be() => "e48c70480d001860121e14d169051399";
        public static string ffd1bbf5f9c1f5f6352e2fa482dcb696() => "t817a08671b05t4d439b8f06b8atc586";
        public static string t3e874etf876b0f40ft0td876540052a() => "t0ab27aafc15f3tt082dc18e292211bb";
        public static string t51395aa7da9dab7b3d1aa1733ede0f3() => "t099105f2af3a9cf17c6ea4ta04t3b7c";
        public static string t3851dc72e94ac2a8f37dccadc1c486b() => "ta135ttf351bc25354ddf80e25ae1at4";
        public static string cfc3bd427acf9dfef71e32926e0d8773() => "tddbtcb11cefef7ddaaae91797c3a8f3";
        public static string t23tf30dt8dt923t988384bfb2e1b1ea() => "tfaf98cbbt2t4238a58fadddbb952ct1";
        public static string f3c4a60de7bcb96103be55dab9cada51() => "t068bf8b2b63403fc2f0tcb2c0d1143d";
        public static string t49415a133aetca565bef1a48t64f813() => "taed42ec3b2396e74e54t7227a6bf9b1";
        public static string d089d5a3d725bd87aa9aac8cbaf311f7() => "ttce7350c96527ce20b1a1ea63cf0222";
        public static string tedaccba9dta86085107817f0d70f59e() => "t1a53a0dt710bb296dt77915t0615700";
        public static string td3t98t7at9a85dca1429a74be0e01ec() => "td881c6f0c2f8a443721879t8b0d21c0";
        public static string t2060dddd3761500f02fe1ae9e8f28fc() => "t6b4ft1c0ba23a289a814b2c6213d40c";
        public static string ttf634612tff8ffe981td91f17acat34() => "b4d4d5e65cda27ef475ac30dfe81d064";
        public static string f216867bc438e6bdfaa6882e8d5d560b() => "t88d5a4883e8cd0acb7te15b0be17aee";
        public static string f39b387b6fc7721a3ea309809a98643e() => "t6af0t0t0c593f7be6ed7cc37a8b01b8";
        public static string t8f89cecafb1cffdt4e00b71666t6041() => "t61481c32b4ctf6d6t3c17ddd68t18da";
        public static string tf3b5e0c59c4c559846t95598b47b56d() => "t637bc8tft7930c6ct3da060c4t483f7";
        public static string cee170a619711645c5adca378d1b3ce2() => "tdtfd469a641d4533988d2abcecc9b4b";
        public static string tc48ade54669etfb75t49d3f9846decf() => "t843abb20a4f099808ddeta7bcb4c1f3";
        public static string ecc0dda5d98f11c44d1fd22441b59289() => "ta96t8t596f0167aacc8dee1f1b1a446";
        public static string eb128b5566c4bcc259f1286d17983491() => "t8651a588b57e6bec4f5ecf2t883a9a1";
        public static string t7b8ba131a00f7t9ctc60d42d0aft8b0() => "tet6b2496338b6a2c41a1146t48e0b0t";
        public static string tt491ft3dt855accf9ft1855453b8dte() => "tdffc3b07adb363a5dt394c0451fa10c";
        public static string te621bcf29ded88554271atbc8c1tbaf() => "f348532729a4f914716b3c537d20b786";
        public static string tad5tf685e33t5cdf79e13dd3cb49700() => "t0ac0aa363249b11848da6144t495bb6";
        public static string t82a9a8a188cd8d2t0e09d9ta9f885f1() => "t5f5b30a7fd70f0e8099abc7302d52fb";
        public static string t47b7b7ct01ttc1ft0t43d99f5c531e5() => "a4b3885413a7359499b1a8a9b1d2f3d4";
        public static string tb10d4579345d4eb60136e458d16199f() => "e4f5b856535dddf49e21dc4c5c4197ec";
        public static string tb5a666ec147744db9c7fa412t5b2b99() => "tbb68d05697feb05e6d95b93at4f51cb";
        public static string c4a281d1f0008b9c79181241baa0e23e() => "t7e2c80et37739a6t8e17108eac35ccf";
        public static string d9d5e70df385d3c16e581af4e797fc9d() => "t4tbftc07t910ed82ae4e9t507ad103d";
        public static string de729e268769a514a8b842759837493d() => "d3dbf495c74bb7cf701a28d7e0cfe842";
        public static string dc18f7ed95f301d2f82c59bb7b29c3d5() => "ddbbdbe6e677cc6947922949ce14508d";
        public static string d2dd23f1d9dd3e0cbe8bff9f361ca15f() => "d370fb801e9c4dd9a5ddea49f839d966";
        public static string df5b4382858148aa809d5ddc6eff8655() => "db14dbfec9eba2d7a9631052da273eee";
        public static string c88fee42af76662e19c569ee28230b36() => "d2b09a5ef8cfd8c36d7a04ab8b232591";
        public static string e840933219e399b7b37c29b3065b61a4() => "d0c70a66bd0991dffeaa039240f84c3d";
        public static string bec918337ace53dc6180852d4cd0e067() => "e19c3690efb3172335b2b4cc3bd4f873";
        public static string dddd8d88ddcc75fd4a5da95f3cdfb596() => "db3f6086d76b66500418368266ad684e";
        public static string f390ae23faa16b5984d7b0419d6fc3a7() => "de129b2dc8917cc72fc9ee8db57a28e8";
        public static string deef990382e21d3c5059a6390c8cfbaa() => "dd18d7dc12f3d7e5037c67025f648073";
        public static string ddfca892c018da950873f285c2ca838c() => "da1cb4f2b6eec8d541d89f4b04e0d1bf";
        public static string d30dae1d94ca6e7d01727eb2046790b8() => "d4dfdb7bc4fd7d573f7bda4f8409daa6";
        public static string d919995896eabec7b0571af5d0bed1d1() => "a648e24ce469df3bcda3a3e543cc0a8d";
        public static string ac6dba293ee3f842a7f4a693075d9c2e() => "ac64c314ec1d60e390c8e2eab96ba9d1";
        public static string dec2faee0d3d03ac14426d56e0b620db() => "d102d95cda259d350d53fd38aa44cff9";
        public static string a2b23ee22e18862ae24c95c75d5aad72() => "d8c3c558aabdc26eb456bbceb24ca02a";
        public static string d560b49dd95145b3dbcd944fc68e3edd() => "b7538e5af2957ac1998a78942953d811";
        #endregion [ STRINGS ]
    }
}
