/*
 * Plain rows loaded with XmlSerializer: each public field is read from an element of the same
 * name, so renaming a field stops it loading from existing table files. An element missing from a
 * row leaves its field at the default, which for a string or a List field is null rather than
 * empty. The items of a List field are read from nested elements, one per item.
 */
using System.Collections.Generic;

// 配置表行，只保留代码读取的字段。每种行一个表文件：table/<行类型名>.xml（XmlSerializer 的 List 格式）。
// 键为字段 id（ResConst 为字符串）。
namespace ResTable
{
    /// <summary>
    /// All plain ints; the class gives no units or ranges, so any limits must be checked where they
    /// are read.
    /// </summary>
    public class ResSession
    {
        public int id;
        public int game_time;
        public int win_coin;
        public int max_people;
        public int default_coin;
        public int die_lost_coin_rate;
        public int die_lost_coin_min;
        public int big_food_id;
        public int small_food_id;
    }

    public class ResScene
    {
        public int id;
        public int width;
        public int height;
        /// <summary>
        /// Five buff-id lists; any of them is null when its element is missing, so check before
        /// iterating.
        /// </summary>
        public List<int> battle_area_buffIds;
        public List<int> born_area_self_camp_buffIds;
        public List<int> born_area_other_camp_buffIds;
        public List<int> normal_area_buffIds;
        public List<int> revive_area_buffIds;
        /// <summary>
        /// Effect names and their hangpoint names are separate strings, so either can be present
        /// without the other.
        /// </summary>
        public string join_battle_area_effect;
        public string join_battle_area_effect_hangpoint;
        public string leave_battle_area_effect;
        public string leave_battle_area_effect_hangpoint;
        public string join_revive_area_effect;
        public string join_revive_area_effect_hangpoint;
        public string leave_revive_area_effect;
        public string leave_revive_area_effect_hangpoint;
    }

    public class ResHero
    {
        public int id;
        public int type;
        public string prefab_name;
        public int radius;
        public int init_rate;
        public int max_large_rate;
        public int die_time;
        public string ai_name;
        public int ai_range;
        public int move_speed;
        public int start_move_speed;
        public int rotate_speed;
        public int attack;
        public int defence_reduce;
        public int hp;
        public int attack_speed;
        public int adsorb_radius;
        /// <summary>
        /// passive_buffs and the four skill lists are likewise null when absent from the row.
        /// </summary>
        public List<int> passive_buffs;
        public List<int> normal_skill;
        public List<int> active_skill;
        public List<int> support_skill;
        public List<int> normal_skill_time;
        public int energy1_food_id;
        public int energy2_food_id;
        public int energy3_food_id;
    }

    /// <summary>
    /// Only id and prefab_name are read from the soldier table.
    /// </summary>
    public class ResSoldier
    {
        public int id;
        public string prefab_name;
    }

    public class ResFood
    {
        public int id;
        public string prefab_name;
        public int coin;
        public int radius;
        public int energy1;
        public int energy2;
        public int energy3;
        public List<int> buff_ids;
    }

    public class ResBuff
    {
        public int id;
        public int duration;
        public int interval;
        public int delay_time;
        /// <summary>
        /// exist_type is plain text, not an enum, so XmlSerializer accepts whatever the table holds
        /// and meaning is left to the reader.
        /// </summary>
        public string exist_type;
        public string start_effect_name;
        public string start_hangpoint_name;
        /// <summary>
        /// Every affect and trigger list holds strings, so a numeric parameter has to be parsed by
        /// whoever reads it.
        /// </summary>
        public List<string> affect_type;
        public List<string> trigger_type;
        public List<string> affect_param1;
        public List<string> affect_param2;
        public List<string> affect_param3;
        public List<string> early_finish_type;
        public List<int> early_finish_param1;
    }

    public class ResHalo
    {
        public int id;
        public int duration;
        public int radius;
        public string target_type;
        public string exist_type;
        public List<int> buffIds;
        public string start_effect_name;
        public string start_hangpoint_name;
    }

    public class ResCoinLevel
    {
        public int id;
        public int type;
        public int level;
        public int up_coin;
        public int atk;
        public int hp;
        public List<int> buffs;
    }

    /// <summary>
    /// Has no id field, so the id key rule cannot apply to these rows.
    /// </summary>
    public class ResCoinLost
    {
        public int min_coin;
        public int max_coin;
        public int lost_coin;
    }

    public class ResConst
    {
        public string id;
        public int p_int;
        public string p_string;
    }

    public class ResAudio
    {
        public int id;
        public int type;
        public int group;
        public string prefab;
        /// <summary>
        /// XmlSerializer reads this from xs:boolean text, which is true, false, 1 or 0.
        /// </summary>
        public bool loop;
        public int priority;
        public int priority_volume_rate;
        public int max_dis;
    }

    /// <summary>
    /// Has no id either, only index and count.
    /// </summary>
    public class ResAudioGroup
    {
        public int index;
        public int count;
    }
}
