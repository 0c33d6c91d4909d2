/*
 * Saves vote results to SQLite, reloads them and builds the report list from them. SaveData queues
 * one insert for each entry of SignVoteList and packs the time key and topic name into the
 * DATETIME column as "time,topic". LodeData splits that column back apart and refills SignVoteList
 * and Common.ReportListInformation. It then counts per-device detail rows into the report entries
 * through TallyRow, and finally copies personnel attributes onto the matching voters.
 * TableCompatible checks the layout of the vote table through DigSqlite on its own. SignVoteList
 * is the state that saving and loading share.
 */
using System;
using System.Collections.Generic;
using Code.Sqlite;
using System.Data;

namespace Code
{
	/// <summary>
	/// Description of ComArgs.
	/// </summary>
	public class ComArgs
	{	
		//表决结果的保存
		public void SaveData(DigSqlite sqlite){
		 	// A SortedDictionary is enumerated in key order, so the commands are queued sorted by
		 	// their time key.
		 	foreach (KeyValuePair<string,VoteInfomation> voteInfo in SignVoteList) {
		 		var command = new GSQLiteCommand();
		 		command.GCommandText = "INSERT INTO VOTE_NOTES(DATETIME,VOTE_MODE,MEETINGNAME,SHOULDARRIVE,PASSSTATUS,CONTENTREPSENSTATION_1,CONTENTREPSENSTATION_2,CONTENTREPSENSTATION_3,CONTENTREPSENSTATION_4,CONTENTREPSENSTATION_5) \r\n                                    VALUES(@datetime,@votemode,@mettingname,@shouldarrive,@passtatus,@contentrepsenstation_1,@contentrepsenstation_2,@contentrepsenstation_3,@contentrepsenstation_4,@contentrepsenstation_5);";
				// LodeData splits this value on commas and keeps the first two pieces, so a topic
				// that contains a comma is reloaded only up to that comma.
				command.ParametersAddWithValue("@datetime",voteInfo.Key.ToString()+","+voteInfo.Value.discussionName);
				// A null mode is stored as an empty string; on load, an empty title falls back to
				// this mode.
				command.ParametersAddWithValue("@votemode",voteInfo.Value.mode ==null?"":voteInfo.Value.mode);
		 		command.ParametersAddWithValue("@mettingname",voteInfo.Value.MEETINGNAME);
				command.ParametersAddWithValue("@shouldarrive",voteInfo.Value.SHOULDARRIVE.ToString());
				command.ParametersAddWithValue("@passtatus",voteInfo.Value.PASSSTATUS);
				command.ParametersAddWithValue("@contentrepsenstation_1",voteInfo.Value.TionName_1);
				command.ParametersAddWithValue("@contentrepsenstation_2",voteInfo.Value.TionName_2);
				command.ParametersAddWithValue("@contentrepsenstation_3",voteInfo.Value.TionName_3);
				command.ParametersAddWithValue("@contentrepsenstation_4",voteInfo.Value.TionName_4);
				command.ParametersAddWithValue("@contentrepsenstation_5",voteInfo.Value.TionName_5);
				 // Each command is only passed to InsertIntoSQLiteCmdList; SaveData itself runs
				 // nothing against the database.
				 sqlite.InsertIntoSQLiteCmdList(command);	
		 	}
		}	
		
		/// <summary>
		/// 表决结果表兼容检查
		/// </summary>
		/// <param name="dig"></param>
		public void TableCompatible(DigSqlite dig)
		{
			// The two checks are independent, so neither, either or both upgrades may run: first
			// with argument 1, then with argument 3.
			if (!dig.IsItCompatible()) {
				dig.ToBeCompatible(1);
			}	
		
			if (!dig.IsItCompatible_2()) {
				dig.ToBeCompatible(3);
				
			}
		}
		/// <summary>
		/// 把表决明细（TB_RESULT_INFO）的一行计入报表的一项：已表决、未表决、人员与各选项的票数
		/// </summary>
		public static void TallyRow(ApieceOfData entry, DataRow item)
		{
			var flag = item["Detail"].ToString();
			// These four states count as not voted and any other non-empty Detail counts as voted;
			// an empty Detail adds to neither count.
			if(flag =="未表决" || flag == "未签到" || flag =="禁止签到" || flag =="禁止投票"){
				entry.NotVoted = entry.NotVoted+1;
			}
			else if (flag !="") {
				entry.Voted = entry.Voted+1;
			}
			
			UserInfoStructure person = new UserInfoStructure();
			var Name = item["name"].ToString();
			// Only the exact name "不记名" sets UserFlag to false; every other name, including an
			// empty one, sets it to true.
			if (Name == "不记名") {
				person.UserFlag = false;
			}
			else{
				person.UserFlag = true;
			}
				
			var ID = item["ID"].ToString();
			// Int32.Parse throws FormatException when ID is empty or not numeric, which aborts the
			// whole load.
			person.UserID = Int32.Parse(ID);
			person.User_Name = Name;
			person.UserVoting = flag;
			
			entry.VotingDetails.UserInfo.Add(person);

                    // Each slot collects the matching answer of every vote mode, so "赞成" and
                    // "第一候选人" both go to Votes_1. "未签到" is counted as not voted above and also in
                    // Votes_2 here; a Detail that matches no branch adds to no slot.
                    if (flag == "已签到" || flag == "赞成" || flag == "第一候选人" || flag=="第一级") {

                        entry.VotingDetails.Votes_1 = entry.VotingDetails.Votes_1 + 1;
			}else if (flag == "未签到" || flag == "弃权" || flag == "第二候选人" || flag=="第二级") {
			
				entry.VotingDetails.Votes_2 = entry.VotingDetails.Votes_2+1;
			}
			else if (flag == "反对" || flag == "第三候选人" || flag == "第三级") {
				
				entry.VotingDetails.Votes_3 = entry.VotingDetails.Votes_3+1;
			}
			else if (flag == "第四候选人"||flag == "第四级") {
				
				entry.VotingDetails.Votes_4 = entry.VotingDetails.Votes_4+1;
			}
			else if (flag == "第五候选人" || flag == "第五级") {
				
				entry.VotingDetails.Votes_5 = entry.VotingDetails.Votes_5+1;
			}
		}

		/// <summary>
		/// 从数据库加载表决结果
		/// </summary>
		/// <param name="dig"></param>
		public void LodeData(DigSqlite dig)
		{
			// Only the report list is cleared; SignVoteList keeps the entries it already holds and
			// is added to.
			Common.ReportListInformation.Clear();
			DataTable data = dig.GetTableVote_Notes("");
			int flagcount = 0;
			if (data.Rows.Count > 0) {
				foreach (DataRow item in data.Rows) {
					string time = item["DATETIME"].ToString();
					string title = "";
					string timeTemp = "";
					
					// For example, "t,Budget" gives time "t" and title "Budget"; with no comma the
					// whole value becomes the time and the title stays empty.
					if (time.IndexOf(',')>=0) {
						string[] temp = time.Split(',');
						timeTemp = temp[0];
						title = temp[1];
					}
					else{
						timeTemp = time;
					}
					
					string mode = item["VOTE_MODE"].ToString();
					string meetname = item["MEETINGNAME"].ToString();
					string shouldarrive = item["SHOULDARRIVE"].ToString();
					string status = item["PASSSTATUS"].ToString();
					string content1 = item["CONTENTREPSENSTATION_1"].ToString();
					string content2 = item["CONTENTREPSENSTATION_2"].ToString();
					string content3 = item["CONTENTREPSENSTATION_3"].ToString();				
					string content4 = item["CONTENTREPSENSTATION_4"].ToString();
					string content5 =  item["CONTENTREPSENSTATION_5"].ToString();
					
					if (title == "") {
						title = mode;
					}
					
					// SortedDictionary.Add throws ArgumentException when the time key already
					// exists, whether from two rows with the same time or from an earlier load.
					// int.Parse throws if SHOULDARRIVE is not numeric.
					SignVoteList.Add(timeTemp, new VoteInfomation() {
					                 	mode = mode,
					                 	time = timeTemp,
					                 	discussionName = title,
					                 	MEETINGNAME = meetname,
					                 	SHOULDARRIVE = int.Parse(shouldarrive),
					                 	PASSSTATUS = status,
					                 	TionName_1 = content1,
					                 	TionName_2 = content2,
					                 	TionName_3 = content3,
					                 	TionName_4 = content4,
					                 	TionName_5 = content5}
					                );
					// Report entries are appended in table row order, and the detail rows below
					// are matched to entries by this position.
					ApieceOfData data_temp  = new ApieceOfData();
					data_temp.MeetingName = meetname;
					data_temp.TopicName = title;
					data_temp.NumberPWSA = shouldarrive;
					data_temp.PassStatus = status;
					data_temp.VotingTime = timeTemp;
					data_temp.VotingDetails.VotingMode = mode;
					data_temp.DenotesTheName_1 = content1;
					data_temp.DenotesTheName_2 = content2;
					data_temp.DenotesTheName_3 = content3;
					data_temp.DenotesTheName_4 = content4;
					data_temp.DenotesTheName_5 = content5;
					Common.ReportListInformation.Add(data_temp);
				}
			}
			flagcount = SignVoteList.Count;
			
			if (Common.ReportListInformation.Count>0) {
				DataTable data_temp = dig.DatabasePopulate_Data();
				
				List<int> list_temp = new List<int>();
				// This first pass collects the distinct Pid values.
				foreach (DataRow item in data_temp.Rows) {
					string device_pid_temp = item["Pid"].ToString();
					if (!list_temp.Contains(Int32.Parse(device_pid_temp))) {
						list_temp.Add(Int32.Parse(device_pid_temp));
					}
				}
				
				// After sorting, each Pid is replaced by its 1-based rank. For example, Pids 7, 3
				// and 12 sort to 3, 7, 12, so a row with Pid 7 becomes 2 and is counted in the
				// second report entry.
				list_temp.Sort();
				foreach (DataRow item in data_temp.Rows) {
					string device_pid_temp = item["Pid"].ToString();
					for(int i=0;i<list_temp.Count;i++){
				        if (list_temp[i] == Int32.Parse(device_pid_temp)) {
					             device_pid_temp=(i+1).ToString();
				        }
				    }
					
					// A rank beyond the number of loaded votes has no entry, so its row is
					// skipped.
					if (Int32.Parse(device_pid_temp) > Common.ReportListInformation.Count) {
						continue;
					}
					
					// ActualNumber is parsed as an integer and raised by one for each detail row
					// of this entry, so it must hold numeric text.
					var entry = Common.ReportListInformation[Int32.Parse(device_pid_temp)-1];
					
					//设备请求次数
					entry.ActualNumber = (Int32.Parse(entry.ActualNumber)+1).ToString();
					TallyRow(entry, item);
	
				}
				
				// Personnel attributes are applied only after all counting is done; the person's
				// row is applied to every report entry that holds a matching voter.
				DataTable perTable = dig.DatabasePopulation_Personnel();
	            foreach (DataRow item in perTable.Rows)
	            {
	                var gender = item["sex"].ToString();//性别
	                var Type_Temp = item["type"].ToString();//类型
	                var Delegation = item["delegation"].ToString();
	                // UnitNumber and SeatNumber are both read from the ID column.
	                var UnitNumber = item["ID"].ToString();//单位号
	                var Zhenghao = item["zhenghao"].ToString();//证号
	                var SeatNumber = item["ID"].ToString();//席位号
	                var Clan = item["nation"].ToString();
	                var Language = item["language"].ToString();
	                var Weights = item["vote_weight"].ToString();
	                var per_Name = item["name"].ToString();
	                var ID = item["ID"].ToString();
	                foreach (var item_new in Common.ReportListInformation)
	                {
	                    foreach (var itemInfo in item_new.VotingDetails.UserInfo)
	                    {

	                        // A voter matches only when both ID and name are equal, so an entry
	                        // named "不记名" is filled only from a personnel row with that same name.
	                        if (itemInfo.UserID == Int32.Parse(ID)
	                        && itemInfo.User_Name == per_Name)
	                        {
	                            itemInfo.User_Gender = gender;
	                            itemInfo.User_Type = Type_Temp;
	                            itemInfo.User_Delegation = Delegation;
	                            itemInfo.User_UnitNumber = UnitNumber;
	                            itemInfo.User_CardNumber = Zhenghao;
	                            itemInfo.User_SeatNumber = SeatNumber;
	                            itemInfo.User_Clan = Clan;
	                            itemInfo.User_Language = Language;
	                            // Int32.Parse throws for an empty or non-numeric vote_weight,
	                            // which ends the load part way through the personnel rows.
	                            itemInfo.User_Weights = Int32.Parse(Weights);

	                        }
	                    }

	                }
	            }
			}
		}
		/// <summary>
		/// server IP地址
		/// </summary>
		public string HostIp = "192.168.10.100";
		/// <summary>
		/// 备用 
		/// </summary>
		public string BakIp = "192.168.11.100";
		/// <summary>
		/// 服务器Mac
		///  服务器mac地址，必须与设备匹配,只有mac地址匹配的才允许当天同一个会议签到。服务器关闭，mac地址清空， 换句话说，只有同一台服务器同一台机器且会议没有停止前有效
		/// </summary>
		public string Mac="00:08:DC:00:11:22";
		/// <summary>
		/// 投票结果记录
		/// </summary>
	public SortedDictionary<string,VoteInfomation> SignVoteList = new SortedDictionary<string, VoteInfomation>();
	
	}
}
