/*
 * Reads and updates rows of the TrackingRequests table by building SQL text and running it through
 * ExecuteScalar and GetFromDB. One method writes deletion data onto a single request. The other
 * gathers vacation, absence and movement requests for a set of employees within a date window. It
 * joins each request to the employees involved and to its detail row. Both write their values
 * straight into the SQL string. Both start with SET DATEFORMAT ymd so that date literals written
 * by SharedUtils.DateTimeToString with the pattern yyyy-MM-dd HH:mm:ss are read by SQL Server as
 * year-month-day.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using time.track.utils.Shared;

namespace Data {
	/// <summary>
	/// Holds no state of its own; each call builds a complete SQL batch and hands it to
	/// ExecuteScalar or GetFromDB, so calls do not depend on each other's order.
	/// </summary>
	public class Employees:MainObject {
		/// <summary>
		/// Sets deleted, idEmployeesDeleted and dateDeleted on the row whose idTrackingRequests
		/// matches; if no row matches, nothing changes. The method always returns 0 whatever the
		/// update did, so a caller cannot learn from the return value whether a row was touched.
		/// </summary>
		public int updateTrackingRequestsDeleted(String idTrackingRequests, String deleted, String idEmployeesDeleted, DateTime dateDeleted) {
			// Each string argument has null turned into an empty string and each single quote
			// doubled, so it stays inside its quoted literal; for example a'b becomes a''b. The
			// date is only formatted, not escaped, because its fixed pattern contains no quotes.
			// All four values end up inside quotes, so the id is compared as a string literal.
			String sql = String.Format(
							"SET DATEFORMAT ymd " +
							"UPDATE [TrackingRequests] SET deleted = '{0}', idEmployeesDeleted = '{1}', dateDeleted = '{2}' " +
							"WHERE idTrackingRequests = '{3}'"
							, (deleted ?? "").Replace("'", "''")
							, (idEmployeesDeleted ?? "").Replace("'", "''")
							, SharedUtils.DateTimeToString(dateDeleted, "yyyy-MM-dd HH:mm:ss")
							, (idTrackingRequests ?? "").Replace("'", "''")
			);
			// The scalar result is discarded; the three false flags are passed as they stand.
			ExecuteScalar(sql, false, false, false);
			// Constant result, independent of how many rows the UPDATE affected.
			return 0;
		}

		/// <summary>
		/// Returns one table of requests for the employees in queryEmployees whose chosen date
		/// falls in the window from startDate to endDate. Each of the three typeOfTracking values
		/// ('vacations', 'absences', 'moviments') gets three SELECTs. One covers a request with
		/// neither approver nor deleter, one a request with an approver but no deleter, and one a
		/// request with both. That makes nine SELECTs, merged with UNION, which also drops rows
		/// that are exact duplicates. The comma joins are inner joins, so a branch returns a
		/// request only when every employee id it names exists in Employees.
		/// </summary>
		public DataTable getTrackingRequestsCompleteByEmployeeAndDate(String queryEmployees, DateTime startDate, DateTime endDate, Boolean searchByOccurenceDate) {
			// These three column names decide which date the window tests for each kind of
			// request. By default all three test tr.dateRequest. When searchByOccurenceDate is
			// true, vacations and absences test their own startDate and movements test m.date.
			String orderNameVacBegin = "tr.dateRequest";
			String orderNameAbsBegin = "tr.dateRequest";
			String orderNameMovBegin = "tr.dateRequest";
			if(searchByOccurenceDate == true) {
				orderNameVacBegin = "v.startDate";
				orderNameAbsBegin = "a.startDate";
				orderNameMovBegin = "m.date";
			}

			// Placeholders: {0} is the employee id list, {1} and {2} are the window bounds, {3} is
			// the absence date column, {4} the vacation column and {5} the movement column.
			// BETWEEN includes both ends, so an endDate at 00:00:00 leaves out any row later that
			// same day. Absence branches also join Reasons, so an absence whose reason has no row
			// in Reasons is not returned. The final ORDER BY sorts the whole union by request
			// date, even when rows were picked by occurrence date.
			string sql = @"SET DATEFORMAT ymd 
                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest,  
                        '' as nameEmployeeApprove, 
                        '' as nameEmployeeDeleted, 
                        v.startDate as dateType, '' as notes
                        FROM TrackingRequests tr, Employees e1, Employees e4, Vacations v
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected IS NULL
                        AND tr.idEmployeesDeleted IS NULL
                        AND tr.typeOfTracking = 'vacations'
                        AND tr.idGeneral = v.idVacations
                        AND e1.idEmployees in ({0})
                        AND {4} BETWEEN '{1}' AND '{2}'

                        UNION 

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        e2.name as nameEmployeeApprove, 
                        '' as nameEmployeeDeleted, v.startDate as dateType, '' as notes
                        FROM TrackingRequests tr, Employees e1, Employees e2, Employees e4, Vacations v
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected = e2.idEmployees
                        AND tr.idEmployeesDeleted IS NULL
                        AND tr.typeOfTracking = 'vacations'
                        AND tr.idGeneral = v.idVacations
                        AND e1.idEmployees in ({0})
                        AND {4} BETWEEN '{1}' AND '{2}'

                        UNION 

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        e2.name as nameEmployeeApprove, 
                        e3.name as nameEmployeeDeleted, 
                        v.startDate as dateType, '' as notes
                        FROM TrackingRequests tr, Employees e1, Employees e2, Employees e3, Employees e4, Vacations v
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected = e2.idEmployees
                        AND tr.idEmployeesDeleted = e3.idEmployees
                        AND tr.typeOfTracking = 'vacations'
                        AND tr.idGeneral = v.idVacations
                        AND e1.idEmployees in ({0})
                        AND {4} BETWEEN '{1}' AND '{2}'

                        UNION

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        '' as nameEmployeeApprove, 
                        '' as nameEmployeeDeleted, 
                        a.startDate as dateType, r.name as notes
                        FROM TrackingRequests tr, Employees e1, Employees e4, Absences a, Reasons r
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected IS NULL
                        AND tr.idEmployeesDeleted IS NULL
                        AND tr.typeOfTracking = 'absences'
                        AND tr.idGeneral = a.idAbsences
                        AND r.idReasons = a.reason
                        AND e1.idEmployees in ({0})
                        AND {3} BETWEEN '{1}' AND '{2}'

                        UNION 

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        e2.name as nameEmployeeApprove, 
                        '' as nameEmployeeDeleted, 
                        a.startDate as dateType, r.name as notes
                        FROM TrackingRequests tr, Employees e1, Employees e2, Employees e4, Absences a, Reasons r
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected = e2.idEmployees
                        AND tr.idEmployeesDeleted IS NULL
                        AND tr.typeOfTracking = 'absences'
                        AND tr.idGeneral = a.idAbsences
                        AND r.idReasons = a.reason
                        AND e1.idEmployees in ({0})
                        AND {3} BETWEEN '{1}' AND '{2}'

                        UNION 

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        e2.name as nameEmployeeApprove, 
                        e3.name as nameEmployeeDeleted, 
                        a.startDate as dateType, r.name as notes
                        FROM TrackingRequests tr, Employees e1, Employees e2, Employees e3, Employees e4, Absences a, Reasons r
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected = e2.idEmployees
                        AND tr.idEmployeesDeleted = e3.idEmployees
                        AND tr.typeOfTracking = 'absences'
                        AND tr.idGeneral = a.idAbsences
                        AND r.idReasons = a.reason
                        AND e1.idEmployees in ({0})
                        AND {3} BETWEEN '{1}' AND '{2}'

                        UNION

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        '' as nameEmployeeApprove, 
                        '' as nameEmployeeDeleted, 
                        m.date as dateType, m.justification as notes
                        FROM TrackingRequests tr, Employees e1, Employees e4, Moviments m
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected IS NULL
                        AND tr.idEmployeesDeleted IS NULL
                        AND tr.typeOfTracking = 'moviments'
                        AND tr.idGeneral = m.idMoviments
                        AND e1.idEmployees in ({0})
                        AND {5} BETWEEN '{1}' AND '{2}'

                        UNION 

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        e2.name as nameEmployeeApprove, 
                        '' as nameEmployeeDeleted, 
                        m.date as dateType, m.justification as notes
                        FROM TrackingRequests tr, Employees e1, Employees e2, Employees e4, Moviments m
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected = e2.idEmployees
                        AND tr.idEmployeesDeleted IS NULL
                        AND tr.typeOfTracking = 'moviments'
                        AND tr.idGeneral = m.idMoviments
                        AND e1.idEmployees in ({0})
                        AND {5} BETWEEN '{1}' AND '{2}'

                        UNION 

                        SELECT tr.idTrackingRequests, tr.typeOfTracking, tr.idGeneral, tr.idEmployeesRequest, tr.idEmployeesWhoMadeTheRequest, tr.dateRequest, ISNULL(tr.approvedRejected, '') as approvedRejected, 
                        ISNULL(tr.idEmployeesApprovedRejected, '') as idEmployeesApprovedRejected, ISNULL(tr.dateApprovedRejected, '') as dateApprovedRejected, 
                        ISNULL(tr.deleted, '') as deleted, ISNULL(tr.idEmployeesDeleted, '') as idEmployeesDeleted, ISNULL(tr.dateDeleted, '') as dateDeleted, 
                        e1.number as number, e1.name as name, e4.number as numberEmployeesWhoMadeTheRequest, e4.name as nameEmployeesWhoMadeTheRequest, 
                        e2.name as nameEmployeeApprove, 
                        e3.name as nameEmployeeDeleted, 
                        m.date as dateType, m.justification as notes
                        FROM TrackingRequests tr, Employees e1, Employees e2, Employees e3, Employees e4, Moviments m
                        WHERE tr.idEmployeesRequest = e1.idEmployees AND tr.idEmployeesWhoMadeTheRequest = e4.idEmployees
                        AND tr.idEmployeesApprovedRejected = e2.idEmployees
                        AND tr.idEmployeesDeleted = e3.idEmployees
                        AND tr.typeOfTracking = 'moviments'
                        AND tr.idGeneral = m.idMoviments
                        AND e1.idEmployees in ({0})
                        AND {5} BETWEEN '{1}' AND '{2}'


                        ORDER BY tr.dateRequest ASC
                        ";

			// The argument order differs from the order in which the variables were declared. The
			// absence name comes before the vacation name so that it fills {3} and the vacation
			// name fills {4}. queryEmployees is placed verbatim inside IN (...), so it must
			// already be a comma-separated list of SQL values such as 1,2,3. An empty string
			// yields IN (), which SQL Server rejects as invalid syntax.
			sql = String.Format(sql
				, queryEmployees
				, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")
				, SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")
				, orderNameAbsBegin
				, orderNameVacBegin
				, orderNameMovBegin
			);

			// Only the first table of the returned DataSet is used; the query produces a single
			// result set because the SET statement returns none.
			DataSet ds = GetFromDB(sql);
			// A table with zero rows is still returned here, so an empty window or an employee
			// with no requests gives an empty table, not null.
			if(ds != null) {
				if(ds.Tables.Count > 0) {
					return ds.Tables[0];
				}
			}
			// Reached only when GetFromDB returned null or a DataSet with no tables. The full SQL
			// is logged at info level before the error message, so the failing statement can be
			// read from the log.
			Log.Info(sql);
			Log.Error("Error select !");
			// Callers must check for null, since this is the only signal that the query did not
			// produce a table.
			return null;
		}
	}
}
