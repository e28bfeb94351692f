-- Installation: the service accounts the programs log on to the management and historical reporting services with
-- (the services look them up in tblUser). Names and passwords are the placeholders of the code and stay so. The
-- programs send the password as it stands in their code (not hashed, unlike the web client's users, whose page
-- sends Base64(SHA-256)), so it is stored as it stands; no role: none of them holds a licence or shows in a list.
--   <HISTORICAL_SERVICE_USERNAME>  015 report scheduler task; the web client's shared agent (039 ServiceAgentFactory)
--   <MANAGEMENT_SERVICE_USERNAME>  015 report scheduler task (settings reads)
--   HISTORICAL_SERVICE_USERNAME    052 wallboard message broker (033's client), run-status reports
--   <historical-service-user-id>   065 maintenance tasks, run-status reports
-- The Printer Discovery service's account (SERVICE_USERNAME_PLACEHOLDER) is held by its own code (014), not here.
INSERT INTO tblUser (Username, Password, Roles, FullName)
SELECT a.Username, a.Password, 0, a.FullName
FROM (VALUES ('<HISTORICAL_SERVICE_USERNAME>', '<HISTORICAL_SERVICE_PASSWORD>', 'Historical reporting service account'),
             ('<MANAGEMENT_SERVICE_USERNAME>', '<MANAGEMENT_SERVICE_PASSWORD>', 'Management service account'),
             ('HISTORICAL_SERVICE_USERNAME', 'HISTORICAL_SERVICE_PASSWORD', 'Wallboard message broker account'),
             ('<historical-service-user-id>', '<historical-service-password>', 'Maintenance tasks account'))
     AS a (Username, Password, FullName)
WHERE NOT EXISTS (SELECT 1 FROM tblUser u WHERE lower(u.Username) = lower(a.Username) AND u.DestroyDate IS NULL);
