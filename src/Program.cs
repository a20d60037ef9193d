using RDP_TEST3.ProjectClass;
using System;

namespace RDP_TEST3
{
    /// <summary>
    /// 프로그램 시작: 데이터 폴더, SQLite DB, 테이블 및 기본 CF 행 준비
    /// </summary>
    internal static class Program
    {
        [STAThread]
        internal static void Main()
        {
            // 폴더 및 CF 테이블 생성 (Insert_CF 보다 먼저)
            CreateTable.CreateTableAll();

            // CF 기본 행 'K' 추가
            CreateTable.Insert_CF();

            // CUST, TName 테이블 생성
            CreateTable.Create_Cust();
            CreateTable.Create_TName();
        }
    }
}
