using System;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    { 
        partial class Context
        {
            /// <summary>Invokes the Vulnerabilities_CreateAssessment stored procedure.</summary>
            /// <param name="Vulnerability_Id"></param>
            /// <param name="AssessmentType_Id"></param>
            /// <param name="Assessment_Date"></param>
            /// <param name="AssessedBy_User_Name"></param>
            public void Vulnerabilities_CreateAssessment(int? Vulnerability_Id, int? AssessmentType_Id, DateTime? Assessment_Date, string AssessedBy_User_Name)
            {
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id),
                    new GenericDbParameter("@AssessmentType_Id", System.Data.DbType.Int32, 0).SetValue(AssessmentType_Id),
                    new GenericDbParameter("@Assessment_Date", System.Data.DbType.DateTime, 0).SetValue(Assessment_Date),
                    new GenericDbParameter("@AssessedBy_User_Name", System.Data.DbType.String, 255).SetValue(AssessedBy_User_Name)
                };
                this.ExecuteNonQuery("Vulnerabilities_CreateAssessment", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_CreateAssessment stored procedure asynchronously.</summary>
            /// <param name="Vulnerability_Id"></param>
            /// <param name="AssessmentType_Id"></param>
            /// <param name="Assessment_Date"></param>
            /// <param name="AssessedBy_User_Name"></param>
            public System.Threading.Tasks.Task Vulnerabilities_CreateAssessmentAsync(int? Vulnerability_Id, int? AssessmentType_Id, DateTime? Assessment_Date, string AssessedBy_User_Name)
            {
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id),
                    new GenericDbParameter("@AssessmentType_Id", System.Data.DbType.Int32, 0).SetValue(AssessmentType_Id),
                    new GenericDbParameter("@Assessment_Date", System.Data.DbType.DateTime, 0).SetValue(Assessment_Date),
                    new GenericDbParameter("@AssessedBy_User_Name", System.Data.DbType.String, 255).SetValue(AssessedBy_User_Name)
                };
                return this.ExecuteNonQueryAsync("Vulnerabilities_CreateAssessment", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_CreateOrUpdateComment stored procedure.</summary>
            /// <param name="Vulnerability_Id"></param>
            /// <param name="Comment_Text"></param>
            /// <param name="CommentedBy_User_Name"></param>
            /// <param name="CommentedOn_Date"></param>
             /// <param name="VulnerabilityComment_Id"></param>
            public int? Vulnerabilities_CreateOrUpdateComment(int? Vulnerability_Id, string Comment_Text, string CommentedBy_User_Name, DateTime? CommentedOn_Date, int? VulnerabilityComment_Id = default(int?))
            {
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id),
                    new GenericDbParameter("@Comment_Text", System.Data.DbType.String, -1).SetValue(Comment_Text),
                    new GenericDbParameter("@CommentedBy_User_Name", System.Data.DbType.String, 255).SetValue(CommentedBy_User_Name),
                    new GenericDbParameter("@CommentedOn_Date", System.Data.DbType.DateTime, 0).SetValue(CommentedOn_Date),
                    new GenericDbParameter("@VulnerabilityComment_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput).SetValue(VulnerabilityComment_Id)};
                this.ExecuteNonQuery("Vulnerabilities_CreateOrUpdateComment", parameters);
                return parameters[4].Value == DBNull.Value ? null : (int?)parameters[4].Value;
            }

            /// <summary>Invokes the Vulnerabilities_CreateOrUpdateComment stored procedure asynchronously.</summary>
            /// <param name="Vulnerability_Id"></param>
            /// <param name="Comment_Text"></param>
            /// <param name="CommentedBy_User_Name"></param>
            /// <param name="CommentedOn_Date"></param>
             /// <param name="VulnerabilityComment_Id"></param>
            public System.Threading.Tasks.Task<int?> Vulnerabilities_CreateOrUpdateCommentAsync(int? Vulnerability_Id, string Comment_Text, string CommentedBy_User_Name, DateTime? CommentedOn_Date, int? VulnerabilityComment_Id = default(int?))
            {
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@Vulnerability_Id", System.Data.DbType.Int32, 0).SetValue(Vulnerability_Id),
                    new GenericDbParameter("@Comment_Text", System.Data.DbType.String, -1).SetValue(Comment_Text),
                    new GenericDbParameter("@CommentedBy_User_Name", System.Data.DbType.String, 255).SetValue(CommentedBy_User_Name),
                    new GenericDbParameter("@CommentedOn_Date", System.Data.DbType.DateTime, 0).SetValue(CommentedOn_Date),
                    new GenericDbParameter("@VulnerabilityComment_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput).SetValue(VulnerabilityComment_Id)};
                return this.ExecuteScalarAsync<int?>("Vulnerabilities_CreateOrUpdateComment", parameters, 4);
            }
            
            /// <summary>Invokes the Vulnerabilities_DeleteComment stored procedure.</summary>
            /// <param name="VulnerabilityComment_Id"></param>
            public void Vulnerabilities_DeleteComment(int? VulnerabilityComment_Id)
            {
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@VulnerabilityComment_Id", System.Data.DbType.Int32, 0).SetValue(VulnerabilityComment_Id)};
                this.ExecuteNonQuery("Vulnerabilities_DeleteComment", parameters);
            }

            /// <summary>Invokes the Vulnerabilities_DeleteComment stored procedure asynchronously.</summary>
            /// <param name="VulnerabilityComment_Id"></param>
            public System.Threading.Tasks.Task Vulnerabilities_DeleteCommentAsync(int? VulnerabilityComment_Id)
            {
                var parameters = new GenericDbParameter[] {
                    new GenericDbParameter("@VulnerabilityComment_Id", System.Data.DbType.Int32, 0).SetValue(VulnerabilityComment_Id)
                };
                return this.ExecuteNonQueryAsync("Vulnerabilities_DeleteComment", parameters);
            }
        }
    }
}
