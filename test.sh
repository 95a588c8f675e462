#!/bin/bash
# Starts the site and checks each job
cd "$(dirname "$0")"
setsid ./run.sh > run.log 2>&1 &
pid=$!
trap 'kill -- -$pid' EXIT
B=http://127.0.0.1:8080
for i in $(seq 60); do curl -sf -m 10 -o /dev/null $B/ && break; sleep 2; done
pass=0 fail=0
check() { # job, path, text the answer holds, curl arguments
  if curl -s -m 60 -H Content-Type:application/json "$B/$2" "${@:4}" | grep -q "$3"
  then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAILED: $1"; fi
}
check Home "" AngularJSCURD
check About Home/About "Your application description"
check Contact Home/Contact "Your contact page"
check Employee Employee ng-app
E=Employee/
check Insert_Employee ${E}Insert_Employee "افزودن با موفقیت" -d '{"Emp_Name":"Test","Emp_City":"Tabriz"}'
check Get_AllEmployee ${E}Get_AllEmployee '"Emp_Name":"Test","Emp_City":"Tabriz"'
id=$(curl -s $B/${E}Get_AllEmployee | grep -o '[0-9]*,"Emp_Name":"Test' | tail -1 | cut -d, -f1)
check Update_Employee ${E}Update_Employee "بروز رسانی با موفقیت" -d "{\"Emp_Id\":$id,\"Emp_City\":\"Yazd\"}"
curl -sf "$B/${E}Delete_Employee?Emp_Id=$id"
check Get_EmployeeById "${E}Get_EmployeeById?Id=$id" '"Emp_City":"Yazd"'
check "Update_Employee, no such id" ${E}Update_Employee "لطفا دوباره" -d '{"Emp_Id":0}'
check Delete_Employee ${E}Delete_Employee "حذف با موفیقت" -d "{\"Emp_Id\":$id}"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
