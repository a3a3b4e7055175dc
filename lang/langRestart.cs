/*
 * Supplies fifteen fixed interface strings for the process list, timer units and warnings, in
 * Korean when the culture name is "ko-KR" and in English otherwise; callers read them by index, so
 * both branches must keep each slot's meaning identical.
 */
namespace lang
{
    public class langRestart
    {
        public static string[] PutCultureInfo(string lang)
        {
            // Adding a message means enlarging this array and filling the new slot in both
            // branches, or the missing one stays null.
            string[] text = new string[15];

            // Exact, case-sensitive match, so "ko", "ko-kr" or null all fall through to English.
            if (lang == "ko-KR")
            {
                text[0] = "-- 시간단위 --";
                text[1] = "시";
                text[2] = "분";
                text[3] = "초";
                text[4] = "적용";
                text[5] = "리스트에 추가된 프로세스가 존재하지 않습니다";
                text[6] = "프로세스명";
                text[7] = "경로";
                text[8] = "대기 시간을 변경하기 전에 OFF 버튼을 먼저 클릭해주세요";
                text[9] = "프로세스를 추가하기 전에 OFF 버튼을 먼저 클릭해주세요";
                text[10] = "변경되었습니다";
                text[11] = "시간을 변경해 주세요";
                text[12] = "추가된 프로세스를 리스트에서 삭제하기 전에 OFF 버튼을 먼저 클릭해주세요";
                text[13] = "시간단위를 먼저 선택해 주세요";
                text[14] = "적용버튼을 눌러주세요";
            }
            else
            {
                text[0] = "-- unit of time --";
                text[1] = "hour";
                text[2] = "min";
                text[3] = "sec";
                text[4] = "Set";
                text[5] = "No items in list";
                text[6] = "Process";
                text[7] = "Path";
                text[8] = "Please, Click \"OFF\" before change pending time";
                text[9] = "Please, Click \"OFF\" before add a new process";
                text[10] = "Pending time has changed";
                text[11] = "Change pending time first";
                text[12] = "Please, Click \"OFF\" before remove a selected process";
                text[13] = "Select a unit of time first";
                text[14] = "Click \"SET\" button";
            }
         
            // A fresh array is built on every call, so a caller can change its copy without
            // affecting others.
            return text;
        }
    }
}
