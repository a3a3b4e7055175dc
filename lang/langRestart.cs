namespace lang
{
    public class langRestart
    {
        public static string[] PutCultureInfo(string lang)
        {
            // Callers read these texts by index, so both branches must fill all 15 slots with the
            // same meaning at the same position; adding a text means growing this size and setting
            // it in both branches.
            string[] text = new string[15];
            string strUnit = "";
            string strHour = "";
            string strMin = "";
            string strSec = "";
            string strSet = "";
            string strPath = "";
            string strListBox ="";
            string strChanged = "";
            string strClicked = "";
            string strNoClicked = "";
            string strNorChanged = "";
            string strNoSelected = "";
            string strSelectTime = "";
            string strClickSet = "";

            // Only the exact, case-sensitive string "ko-KR" selects Korean; "ko", "ko-kr" or null
            // all fall through to English.
            if (lang == "ko-KR")
            {
                strUnit = "-- 시간단위 --";
                text[0] = strUnit;
                strHour = "시";
                text[1] = strHour;
                strMin = "분";
                text[2] = strMin;
                strSec = "초";
                text[3] = strSec;
                strSet = "적용";
                text[4] = strSet;
                strListBox = "리스트에 추가된 프로세스가 존재하지 않습니다";
                text[5] = strListBox;
                // The local names do not match their slots' contents: this one holds the
                // process-name column label and strChanged holds the path label, so go by the
                // index, not the variable name.
                strPath = "프로세스명";
                text[6] = strPath;
                strChanged = "경로";
                text[7] = strChanged;
                strClicked = "대기 시간을 변경하기 전에 OFF 버튼을 먼저 클릭해주세요";
                text[8] = strClicked;
                strNoClicked = "프로세스를 추가하기 전에 OFF 버튼을 먼저 클릭해주세요";
                text[9] = strNoClicked;
                strNorChanged = "변경되었습니다";
                text[10] = strNorChanged;
                strNoSelected = "시간을 변경해 주세요";
                text[11] = strNoSelected;
                strSelectTime = "추가된 프로세스를 리스트에서 삭제하기 전에 OFF 버튼을 먼저 클릭해주세요";
                text[12] = strSelectTime;
                strClickSet = "시간단위를 먼저 선택해 주세요";
                text[13] = strClickSet;
                // Slot 14 is set without a local variable, unlike slots 0 to 13.
                text[14] = "적용버튼을 눌러주세요";
            }
            else
            {
                strUnit = "-- unit of time --";
                text[0] = strUnit;
                strHour = "hour";
                text[1] = strHour;
                strMin = "min";
                text[2] = strMin;
                strSec = "sec";
                text[3] = strSec;
                strSet = "Set";
                text[4] = strSet;
                strListBox = "No items in list";
                text[5] = strListBox;
                strPath = "Process";
                text[6] = strPath;
                strChanged = "Path";
                text[7] = strChanged;
                strClicked = "Please, Click \"OFF\" before change pending time";
                text[8] = strClicked;
                strNoClicked = "Please, Click \"OFF\" before add a new process";
                text[9] = strNoClicked;
                strNorChanged = "Pending time has changed";
                text[10] = strNorChanged;
                strNoSelected = "Change pending time first";
                text[11] = strNoSelected;
                strSelectTime = "Please, Click \"OFF\" before remove a selected process";
                text[12] = strSelectTime;
                strClickSet = "Select a unit of time first";
                text[13] = strClickSet;
                text[14] = "Click \"SET\" button";
            }
         
            // A new array is built on every call, so a caller changing it affects no other caller.
            return text;
        }
    }
}
