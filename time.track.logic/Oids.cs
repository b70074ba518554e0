using System;

namespace time.track.logic
{
    public static class Oids
    {
        public static readonly Guid idScheduleNoSchedule = new Guid("0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af");
        public static readonly Guid idMovimentTypeEntry = new Guid("5f0c6a0e-2b7d-4f31-9d6e-8a1c3e4b7f21");
        public static readonly Guid idMovimentTypeExit = new Guid("a3d9e4b2-6c18-4e7a-b5f0-1d2c3b4a5e69");
        public static readonly Guid idMovimentTypeBreakExit = new Guid("e1129b5a-e175-4e50-8a4c-01a4f89d5a53");
        public static readonly Guid idMovimentTypeBreakEntry = new Guid("0570cc01-35b1-4060-a64b-dc047fcb5276");
        public static readonly Guid idAuditTypeAbsence = new Guid("28bef537-03d6-4748-b682-4693e407f517");
        public static readonly Guid idReasonSystemFault = new Guid("c8b1f7d4-3e2a-4b69-9f0d-6a5e4c3b2d18");

        public static readonly Guid idTypeExtraHoursDefault = new Guid("7b2e9c41-5d3f-4a86-b1e0-9c8d7f6a5b43");
        public static readonly Guid idTypeExtraHoursFirstExtraHour = new Guid("1d4f8a2c-9e6b-4c37-a5d1-3b2e7f9c8a06");
        public static readonly Guid idTypeExtraHoursSecondExtraHour = new Guid("2e5a9b3d-0f7c-4d48-b6e2-4c3f8a0d9b17");
        public static readonly Guid idTypeExtraHoursThirdExtraHour = new Guid("3f6b0c4e-1a8d-4e59-87f3-5d4a9b1e0c28");
        public static readonly Guid idTypeExtraHoursSaturdays = new Guid("4a7c1d5f-2b9e-4f6a-98a4-6e5b0c2f1d39");
        public static readonly Guid idTypeExtraHoursSundays = new Guid("5b8d2e6a-3c0f-4a7b-a9b5-7f6c1d3a2e4a");
        public static readonly Guid idTypeExtraHoursHolidays = new Guid("6c9e3f7b-4d1a-4b8c-bac6-8a7d2e4b3f5b");
        public static readonly Guid idTypeExtraHoursDay = new Guid("7d0f4a8c-5e2b-4c9d-8bd7-9b8e3f5c4a6c");
        public static readonly Guid idTypeExtraHoursNight = new Guid("8e1a5b9d-6f3c-4dae-9ce8-ac9f4a6d5b7d");
        public static readonly Guid idTypeExtraHoursUntilLimit = new Guid("20bc091b-dfce-43d9-b09d-d45a989ff211");
        public static readonly Guid idTypeExtraHoursAfterLimit = new Guid("9f2b6cae-7a4d-4ebf-adf9-bd0a5b7e6c8e");
        public static readonly Guid idTypeExtraHoursOnDayOff = new Guid("a03c7dbf-8b5e-4fc0-be0a-ce1b6c8f7d9f");
        public static readonly Guid idTypeExtraHoursFirstExtraHourNight = new Guid("b14d8ec0-9c6f-40d1-8f1b-df2c7d908ea0");
        public static readonly Guid idTypeExtraHoursSecondExtraHourNight = new Guid("c25e9fd1-ad70-41e2-902c-e03d8ea19fb1");
        public static readonly Guid idTypeExtraHoursOnDayOffNight = new Guid("d36fa0e2-be81-42f3-a13d-f14e9fb2a0c2");

        public static readonly Guid idWorkInformationDefault = new Guid("e47ab1f3-cf92-4304-b24e-025fa0c3b1d3");
        public static readonly Guid idWorkInformationNormal = new Guid("f58bc204-d0a3-4415-835f-1360b1d4c2e4");
        public static readonly Guid idWorkInformationExtraHours = new Guid("069cd315-e1b4-4526-9460-2471c2e5d3f5");
        public static readonly Guid idWorkInformationIncomplet = new Guid("17ade426-f2c5-4637-a571-3582d3f6e406");
    }
}
