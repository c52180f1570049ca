using System;
using System.Windows.Forms;
using System.Management;
using System.Data;
using Common;
using MelriVan;
using MelriVan.Models;
using System.IO.Ports;

namespace MelriVan.Class
{
    /// <summary>
    /// Static helpers that move channel, parameter and tuning data between the serial link and
    /// tables or strings. They update MainForm.barEditItem3 as progress and hand results out
    /// through static fields such as recive and Channel709.dt.
    /// </summary>
    public class RandW708
    {
            /// <summary>
            /// portWrite sets this to the table it sends.
            /// </summary>
            public static DataTable writeData;

            /// <summary>
     /// 连接设备
     /// </summary>
     /// <returns></returns>
            public static  Boolean connect()
            {
                MainForm.barEditItem3.Value = 1;
                PortCommunication.reciveLong=1;
                PortCommunication.senderMsg("02 50 52 4F 47 52 41 4D", Common.Common.decToHex(6),1);
                MainForm.barEditItem3.Value = 2;
                PortCommunication.senderMsg(Common.Common.decToHex(2), "53 4D 50 35 35 38 FF FF", 8);
                MainForm.barEditItem3.Value = 3;
                PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);
                MainForm.barEditItem3.Value = 4;
            
                return true ;
            }
            /// <summary>
            /// 32 slots, of which portRead fills the first 25.
            /// </summary>
            public static string[] recivestring=new string[32]; 
            public static string recive = "";
            /// <summary>
            /// 端口读取
            /// </summary>
            /// <returns></returns>
        public static Boolean portRead()
        {
            Boolean isSuccess = true;
            DataTable dt = new DataTable();
            // Column names come from Channel values 0..8, so the numeric column indexes below
            // follow that enum's order.
            for (int i = 0; i < 9; i++)
                dt.Columns.Add(Enum.Parse(typeof(Channel), i.ToString()).ToString(), typeof(string));
            // All 99 rows exist even for empty channels; column 0 holds the channel number 1..99.
            for (int i = 0; i < 99; i++)
            {
                dt.Rows.Add();
                dt.Rows[i][0] = i + 1;
            }
            //返回值赋值dt
            for (int s = 0; s < 25; s++)
            {
                PortCommunication.reciveLong = 68;
                // Each read asks for 64 bytes, which is four 16-byte channels, starting at 16 +
                // s*64; s=24 starts at 1552. Four tokens come before the data in each reply, so
                // channel i starts at token i*16+4.
                recivestring[s] = PortCommunication.reciveMsg(Common.Common.decToHex(82) + " " + Common.Common.decToHex(16 + s * 64, 8) + " " + Common.Common.decToHex(64), 68);
                PortCommunication.reciveLong = 1;
             // Each 68-byte read is followed by an 06 acknowledgement, with the reply length set
             // back to 1.
             PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6), 1);
 
            // Progress runs from 7 to 79 over the 25 blocks.
            MainForm.barEditItem3.Value = 4 + (s + 1) * 3;
            }

            string chuan = "";
            chuan = PortCommunication.reciveMsg("52 0e 00 40", 68);
            
            string[] xx = chuan.Split(' ');
            // Keeps tokens 36..51 of the 0e00 reply as comma-separated text.
            recive = xx[36]+","+ xx[37]+","+ xx[38]+","+ xx[39] + "," + xx[40] + "," + xx[41] + "," + xx[42] + "," + xx[43] + "," + xx[44] + "," + xx[45] + "," + xx[46] + "," + xx[47] + "," + xx[48] + "," + xx[49] + "," + xx[50] + "," + xx[51];

            // The port is closed after the last read; the saved strings are decoded afterwards.
            PortCommunication.closePort();


                for (int s = 0; s < 25; s++)
                {
                    if (recivestring[s] != null)
                    {
                        string[] string1 = recivestring[s].Split(' ');
                        for (int i = 0; i < 4; i++)
                        {
                            if (s == 25)
                                if (i > 0)
                                    break;

                                // "ff" in the lowest RX byte marks an empty channel; its row keeps
                                // only the channel number.
                                if (string1[i * 16 + 4] != "ff")
                                {
                                    // 25 blocks give 100 slots but the table has only 99 rows, so
                                    // slot 99 is not stored.
                                    if (s*4+i==99)
                                        break;
                                    //RX频率
                                    decimal rxFrequency = (((Convert.ToDecimal(string1[i * 16 + 7]) * 10) + (Convert.ToDecimal(string1[i * 16 + 6]) * 0.1M) + (Convert.ToDecimal(string1[i * 16 + 5]) * 0.001M) + (Convert.ToDecimal(string1[i * 16 + 4]) * 0.00001M)));
                                    dt.Rows[s * 4 + i][1] = rxFrequency.ToString("#0.00000");
                                    //TX频率
                                    decimal txFrequency = 0;
                                    // An ff top byte means no TX frequency. It is stored as an
                                    // empty string, which portWrite sends back as ff ff ff ff.
                                    if (string1[i * 16 + 11] != "ff")
                                    {
                                        txFrequency = (((Convert.ToDecimal(string1[i * 16 + 11]) * 10) + (Convert.ToDecimal(string1[i * 16 + 10]) * 0.1M) + (Convert.ToDecimal(string1[i * 16 + 9]) * 0.001M) + (Convert.ToDecimal(string1[i * 16 + 8]) * 0.00001M)));
                                        dt.Rows[s * 4 + i][2] = txFrequency.ToString("#0.00000");
                                    }
                                    else 
                                    {
                                        dt.Rows[s * 4 + i][2] = "";
                                    }
                                    //CTCSS解码
                                    if ((string1[i * 16 + 12] == "00" || string1[i * 16 + 13] == "00") || string1[i * 16 + 13].ToLower() == "ff" || string1[i * 16 + 12].ToLower() == "ff")
                                    {
                                        dt.Rows[s * 4 + i][3] = "Off";
                                    }
                                    else
                                    { 
                                                       
                                        dt.Rows[s*4+i][3] = ChannelItem.CTCSScodeToText[string1[i * 16 + 12] + " " + string1[i * 16 + 13]].ToString();
                                    }

                                    //CTCSS编码
                                    if ((string1[i * 16 + 14] == "00" || string1[i * 16 + 15] == "00") || string1[i * 16 + 14].ToLower() == "ff" || string1[i * 16 + 15].ToLower() == "00")
                                    {
                                        dt.Rows[s*4+i][4] = "Off";
                                    }
                                    else
                                    {
                                        dt.Rows[s * 4 + i][4] = ChannelItem.CTCSScodeToText[string1[i * 16 + 14] + " " + string1[i * 16 + 15]].ToString();
                                    
                                    }
                                    // Bit 0x08 of byte 16 is the repeater flag. portWrite sends 95
                                    // or 9d, which differ only in that bit.
                                    int repeaterByte = Common.Common.hexToDec(string1[i * 16 + 16]);
                                   
                                    if ((repeaterByte & 8) != 0 )
                                    {
                                        dt.Rows[s * 4 + i][7] = "On";
                                    }
                                    else
                                    {
                                        dt.Rows[s * 4 + i][7] = "Off";
                                    }
                                    // Byte 17 packs three flags: 0x10 for bandwidth, 0x20 for
                                    // power, 0x40 for scanning-add.
                                    int optionByte = Common.Common.hexToDec(string1[i * 16 + 17]);
                                    if ((optionByte & 16) != 0 )
                                        dt.Rows[s * 4 + i][6] = "25K";
                                    else
                                        dt.Rows[s * 4 + i][6] = "12.5K";
                                    if ((optionByte & 32) != 0)
                                        dt.Rows[s * 4 + i][5] = "High";
                                    else
                                        dt.Rows[s * 4 + i][5] = "Low";
                                    if ((optionByte & 64) != 0)
                                        dt.Rows[s * 4 + i][8] = "On";
                                    else

                                        dt.Rows[s * 4 + i][8] = "Off";
                                }
                        }
                    }
                    
                }

                Channel709.dt = dt;
                MainForm.barEditItem3.Value = 100;
                return isSuccess;
        }

           #region portWrite
           public static Boolean portWrite()
            {


                Boolean isSuccess = true;
                PortCommunication.shu = 1;

              
                string str = "";
                decimal rxFrequency = 0;
                decimal txFrequency = 0;
                string ctcssDec = "";
                string ctcssEnc = "";
                string txPower = "";
                string wandN = "";
                string repeater = "";
                string scanningAdd = "";
                int startcount=0;
                // This is the same DataTable instance as Channel709.dt, not a copy.
                writeData = Channel709.dt;
                foreach (DataRow row in writeData.Rows)
                {
                    str = "";
                    rxFrequency = 0; txFrequency = 0;
                    ctcssDec = ""; ctcssEnc = "";
                    txPower = ""; wandN = "";
                    repeater = "";
                    scanningAdd = "";
                    // A row with no RX frequency is written as a blank channel: twelve FF bytes,
                    // then 95 8F FE FF. portRead sees the leading ff and treats it as empty.
                    if (row[1] != null && row[1].ToString().Trim() != "")
                    {
                        rxFrequency = Convert.ToDecimal(row[ChannelClass.RXFrequency]);
                        ctcssDec = row[ChannelClass.CTCSSDec].ToString().Trim();

                        ctcssEnc = row[ChannelClass.CTCSSEnc].ToString().Trim();
 
                        txPower = row[ChannelClass.TXPower].ToString().Trim();//TX功率
                        wandN = row[ChannelClass.WandN].ToString().Trim();//窄宽带
                        repeater = row[ChannelClass.Repeater].ToString().Trim();
                        scanningAdd = row[ChannelClass.ScanningAdd].ToString().Trim();
                        // Each row becomes one 16-byte frame at 16 + startcount*16, the same
                        // per-channel address portRead decodes, so row order must stay in channel
                        // order. Row 5 goes to 96.
                        str =Common.Common.decToHex(87) + " "+ Common.Common.decToHex(16+startcount*16,8)+" "+Common.Common.decToHex(16)+" ";

                        // This reverses the decoding in portRead. For 462.5625: 46256250%100 = 50,
                        // 462562%100 = 62, 4625%100 = 25, and the top group is 46, so it is sent
                        // as "50 62 25 46". Floor drops digits past the fifth decimal, and values
                        // of 1000 or more give a three-digit top token.
                        str += ((int)Math.Floor(rxFrequency * 100000)%100).ToString("#00") + " " + ((int)Math.Floor(rxFrequency * 1000) % 100).ToString("#00") + " " + ((int)Math.Floor(rxFrequency * 10) % 100).ToString("#00") + " " + ((int)Math.Floor(rxFrequency * 0.1M)).ToString("#00") + " ";
                        //RX频率
                        if (row[ChannelClass.TXFrequency] != null && row[ChannelClass.TXFrequency].ToString().Trim() != "")
                        {
                            txFrequency = Convert.ToDecimal(row[ChannelClass.TXFrequency]);
                            str += ((int)Math.Floor(txFrequency *100000)%100 ).ToString("#00") + " " + ((int)Math.Floor(txFrequency*1000)%100).ToString("#00") + " " + ((int)Math.Floor(txFrequency*10)%100).ToString("#00") + " " + ((int)Math.Floor(txFrequency*0.1M)).ToString("#00") + " ";
                            //TX频率
                        }
                        else
                        { 
                            //TX频率
                            str += "ff ff ff ff ";
                        }
                        //亚音cc 加密对应代码
                        str += ChannelItem.CTCSStextToCode[ctcssDec] + " " + ChannelItem.CTCSStextToCode[ctcssEnc] + " ";


                        // Only "Off" and "On" add a byte.
                        switch (repeater)
                        {
                            case "Off":
                                str += "95" + " ";
                                break;
                            case "On":
                                str += "9d" + " ";
                                break;
                        }
               
                string options = scanningAdd + " " + txPower + " " + wandN;

                // Each byte is 0x8F plus the bits portRead tests: 0x40 for ScanningAdd On, 0x20
                // for High, 0x10 for 25K. So "On High 25K" is 0x8F|0x70 = ff, and "Off Low 12.5K"
                // is 8f. The key order and spellings must match the texts portRead stores.
                switch (options)
                { 
                    case "Off Low 12.5K":
                        str += "8f ";
                        break;
                    case "On High 12.5K":
                        str += "ef ";
                        break;
                    case "Off Low 25K":
                        str += "9f ";
                        break;
                    case "On High 25K":
                        str += "ff ";
                        break;
                    case "Off High 25K":
                        str += "bf ";
                        break;
                    case "On Low 12.5K":
                        str += "cf ";
                        break;
                    case "Off High 12.5K":
                        str += "af ";
                        break;
                    case "On Low 25K":
                        str += "df ";
                        break;
                    }
                        // Busy lock 0 sends fe and 1 sends ff; any other value adds no byte.
                        switch (Channel709.busylock)
                        {
                             case 0:
                                   str += "fe ";
                                    break;
                             case 1:
                                    str += "ff ";
                                    break;

                        }
                         // The length token in the header is 10, so the tokens after the header
                         // must add up to 16. The blank-channel branch sends exactly 16.
                         str +="ff";
                    }
                    else
                    { 
                        str =Common.Common.decToHex(87) + " " +Common.Common.decToHex(16+startcount*16,8)+" "+Common.Common.decToHex(16)+" "; 
                        str += "FF FF FF FF FF FF FF FF FF FF FF FF 95 8F FE FF";
                    }
                PortCommunication.senderMsg(str, Common.Common.decToHex(6),1);

                // Progress rises by 0.7 per row; row 98 gives 73.6, which rounds to 74.
                MainForm.barEditItem3.Value = Convert.ToInt32(5 + startcount * 0.7);
                 startcount++;
                }
               
                string[] sendTx= Channel709.sendStr.Split(',');
                // sendStr must hold at least 14 comma-separated fields. They fill the 16-byte
                // payload in this fixed order, with three 00 spacers.
                string send1 = "57 0E 00 10 " + sendTx[0] + " " + sendTx[1] + " " + sendTx[8] + " " + sendTx[9] + " " + sendTx[3] + " " + sendTx[12] + " " + sendTx[2] + " " + sendTx[13] + " " + sendTx[11] + " "  +sendTx[5]+ " 00 "+sendTx[6]+" 00 "+sendTx[4]+ " 00 "+sendTx[7];    

               
                PortCommunication.senderMsg(send1, Common.Common.decToHex(6), 1);
                MainForm.barEditItem3.Value = 100;
                return isSuccess;
            }
        #endregion

 /// <summary>
 /// 参数读取
 /// </summary>
 /// <returns></returns>
       public static void ParamRead()
        {
            string chuan = "";
            chuan = PortCommunication.reciveMsg("52 0e 00 40", 68);
            
            string[] xx = chuan.Split(' ');
            // Builds seven fields in this order from the 0e00 block.
            recive =xx[46]+ ","+ xx[42]+ ","+ xx[40]+ ","+ xx[49] + "," + xx[45] + "," + xx[48] + "," + xx[47];
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);
            MainForm.barEditItem3.Value = 100;
           

        }
       /// <summary>
       /// 参数写入
       /// </summary>
       /// <returns></returns>
        public static void ParamWrite()
        {
            string[] sendTx= Param709.sendStr.Split(',');
    // The payload is 16 tokens: four fixed, the seven fields with 00 spacers, then 0c 00.
    // Param709.sendStr needs at least seven fields.
    string send1 = "57 0E 00 10 01 00 01 00 " + sendTx[2] + " 00 " + sendTx[1] + " 00 00 " + sendTx[4] + " " + sendTx[0] + " " + sendTx[6] + " " + sendTx[5] + " "  + sendTx[3]+ " 0c 00";
            PortCommunication.senderMsg(send1, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 100;
        }



        /// <summary>
        /// 端口读取
        /// </summary>
        /// <returns></returns>
        public static Boolean tuningRead()
        {
            Boolean isSucess = true;
            string s = "";
            s += PortCommunication.reciveMsg(TuningClass.adressReadP,68);
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);

            s = s + " " + PortCommunication.reciveMsg(TuningClass.adressReadC,68);
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);
            string[] com = s.Split(' ');
            s = PortCommunication.reciveMsg(TuningClass.adressReadSQ1,68);
            string[] com2 = s.Split(' ');
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);
            s = PortCommunication.reciveMsg(TuningClass.adressReadSQ2,68);
            string[] com3 = s.Split(' ');
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);
            s = PortCommunication.reciveMsg(TuningClass.adressReadSQ3,68);
            string[] com4 = s.Split(' ');
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);

            s = PortCommunication.reciveMsg(TuningClass.adressReadSQ4,68);
            string[] com5 = s.Split(' ');
            PortCommunication.senderMsg(Common.Common.decToHex(6), Common.Common.decToHex(6),1);
            MainForm.barEditItem3.Value = 85;
            s = "";

            // The output has four '|'-separated sections: 16 tokens, 16 tokens, 32 tokens, then
            // 242 tokens (64+57+64+57) from the four SQ reads. tuningWritte splits it back in this
            // layout.
            for (int i = 0; i < 16; i++)
            {
                s = s + (i == 0 ? com[i + 4] : (" " + com[i + 4]));
            }
            s += "|";
            for (int i = 0; i < 16; i++)
            {
                s = s + (i == 0 ? com[i + 20] : (" " + com[i + 20]));
            }
            s += "|";
            for (int i = 0; i < 32; i++)
            {
                s = s + (i == 0 ? com[i + 36] : (" " + com[i + 36]));
            }
            s += "|";
            for (int i = 0; i < 64; i++)
            {
                s = s + (i == 0 ? com2[i + 4] : (" " + com2[i + 4]));
            }
            // Only tokens 4..60 of the second and fourth SQ replies are kept, so the last section
            // totals 242 tokens.
            for (int i = 0; i < 57; i++)
            {
                s = s + " " + com3[i + 4];
            }
            for (int i = 0; i < 64; i++)
            {
                s = s + " " + com4[i + 4];
            }
            for (int i = 0; i < 57; i++)
            {
                s = s + " " + com5[i + 4];
            }
            recive = s;

            return isSucess;
        }


        /// <summary>
        /// 端口写入
        /// </summary>
        /// <returns></returns>
        public static Boolean tuningWritte(string writeData)
        {
            Boolean isSucess = true;
            // The parameter hides the static writeData field inside this method. The input needs
            // four '|' sections: section 2 needs at least 28 tokens and section 3 needs 242.
            string[] data = writeData.Split('|');
            string[] cCom = data[2].Split(' ');
            string[] sCom = data[3].Split(' ');
            // Sections 0 and 1 are sent whole. Each must hold exactly 16 tokens to match the
            // length 10 in writeH and writeL.
            string com = (TuningClass.writeH + " " + data[0]);
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 10;
            com = TuningClass.writeL + " " + data[1];
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 15;
            com = TuningClass.writeC1;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + cCom[i];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 20;
            com = TuningClass.writeC2;
            for (int i = 0; i < 12; i++)
            {
                com = com + " " + cCom[i + 16];
            }
            // Twelve tone bytes plus four ff make 16 bytes.
            com += " ff ff ff ff";
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 25;
             com = TuningClass.writeSQ1;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i +  0];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 30;
            com = TuningClass.writeSQ2;
            for (int i = 0; i <16; i++)
            {
                com = com + " " + sCom[i + 16];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 35;
            com = TuningClass.writeSQ3;
            for (int i = 0;i <16; i++)
            {
                com = com + " " + sCom[i + 32];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 40;
            com = TuningClass.writeSQ4;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 48];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 45;
            com = TuningClass.writeSQ5;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 64];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 50;
            com = TuningClass.writeSQ6;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 80];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 55;
            com = TuningClass.writeSQ7;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 96];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 64;
            com = TuningClass.writeSQ8;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 112];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 68;
            com = TuningClass.writeSQ9;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 128];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 72;
            com = TuningClass.writeSQ10;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 144];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 76;
            com = TuningClass.writeSQ11;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 160];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 80;
            com = TuningClass.writeSQ12;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 176];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 84;
            com = TuningClass.writeSQ13;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 192];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 88;
            com = TuningClass.writeSQ14;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 208];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 92;
            com = TuningClass.writeSQ15;
            for (int i = 0; i < 16; i++)
            {
                com = com + " " + sCom[i + 224];
            }
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 96;
            com = TuningClass.writeSQ16;
            for (int i = 0; i < 2; i++)
            {
                com = com + " " + sCom[i + 240];
            }
            // Tokens 240 and 241 plus fourteen ff make 16 bytes; 15*16 + 2 = 242 tokens in all.
            com += " ff ff ff ff ff ff ff ff ff ff ff ff ff ff";
            PortCommunication.senderMsg(com, Common.Common.decToHex(6), 1);
            MainForm.barEditItem3.Value = 100;
            return isSucess;
        }

    }

    /// <summary>
    /// 段名对应数字
    /// </summary>
    internal class TuningClass
    {
        internal readonly static string adressReadP = "52 08 00 40";//0800-083f
        internal readonly static string adressReadC = "52 08 40 40";//0840-087f
        internal readonly static string adressReadSQ1 = "52 09 00 40";//0900-093f
        internal readonly static string adressReadSQ2 = "52 09 40 40";//0940-097f
        internal readonly static string adressReadSQ3 = "52 0a 00 40";//0a00-0a3f
        internal readonly static string adressReadSQ4 = "52 0a 40 40";//0a40-0a7f

        internal readonly static string writeH = "57 0f 00 10";//接收频率
        internal readonly static string writeL = "57 0f 10 10";//发射频率
        internal readonly static string writeC1 = "57 0f 20 10";//第一行亚音
        internal readonly static string writeC2 = "57 0f 30 10";//第二行亚音
        internal readonly static string writeSQ1 = "57 0e 00 10";
        internal readonly static string writeSQ2 = "57 0e 10 10";
        internal readonly static string writeSQ3 = "57 0e 20 10";
        internal readonly static string writeSQ4 = "57 0e 30 10";
        internal readonly static string writeSQ5 = "57 0e 40 10";
        internal readonly static string writeSQ6 = "57 0e 50 10";
        internal readonly static string writeSQ7 = "57 0e 60 10";
        internal readonly static string writeSQ8 = "57 0e 70 10";
        internal readonly static string writeSQ9 = "57 0d 00 10";
        internal readonly static string writeSQ10 = "57 0d 10 10";
        internal readonly static string writeSQ11 = "57 0d 20 10";
        internal readonly static string writeSQ12 = "57 0d 30 10";
        internal readonly static string writeSQ13 = "57 0d 40 10";
        internal readonly static string writeSQ14 = "57 0d 50 10";
        internal readonly static string writeSQ15 = "57 0d 60 10";
        internal readonly static string writeSQ16 = "57 0d 70 10";
    }

    public class WalkieTalkie
    {

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
    /// <summary>
    /// These values double as DataTable column indexes in portRead, so reordering them moves data
    /// between columns.
    /// </summary>
    public enum Channel
    {
        Channel=0,
        RXFrequency=1,
        TXFrequency=2,
        CTCSSDec=3,
        CTCSSEnc=4,
        TXPower=5,
        WandN=6,
        Repeater=7,
        ScanningAdd=8,
    };


}
